/*
 * Holds one service task record as a flat set of public auto-properties with no behaviour, so
 * every rule about which values belong together is kept by whatever fills and reads it. Nullable
 * types mark values that may be absent, while non-nullable ones read as 0, false or a null string
 * when unset. Each date is stored apart from its time, and nothing here joins the two.
 */
using System;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SelreTor.Data
{
	public class ServiceTask
	{
		public int lngServiceTaskID { get; set; }
		public string strServiceTaskNumber { get; set; }
		public int lngServiceRequestID { get; set; }
		public int? lngSEID { get; set; }
		public int? lngSECID { get; set; }
		public int lngServiceTaskTypeID { get; set; }
		public int lngPriorityID { get; set; }
		/// <summary>
		/// Each dtm date in this group has its own dbl time, and either half can be null on its
		/// own, so code building a full moment must handle a date with no time and a time with no
		/// date.
		/// </summary>
		public DateTime? dtmServiceTaskCreatedDate { get; set; }
		public double? dblServiceTaskCreatedTime { get; set; }
		public DateTime? dtmServiceTaskStartDate { get; set; }
		public double? dblServiceTaskStartTime { get; set; }
		public DateTime? dtmServiceTaskEndDate { get; set; }
		public double? dblServiceTaskEndTime { get; set; }
		public DateTime? dtmServiceTaskScheduledDate { get; set; }
		public double? dblServiceTaskScheduledTime { get; set; }
		public string memDescription { get; set; }
		public double? dblServiceTaskETTR { get; set; }
		public bool ysnOpen { get; set; }
		public bool ysnRescheduled { get; set; }
		/// <summary>
		/// Nothing ties the reschedule fields together: ysnRescheduled can be true while the
		/// reschedule type, notes and linked task stay null, so readers should check each one.
		/// </summary>
		public int? lngRescheduleTypeID { get; set; }
		public string memRescheduleNotes { get; set; }
		public int? lngRescheduledTaskID { get; set; }
		public bool ysnBilled { get; set; }
		public bool ysnCallBack { get; set; }
		public int? lngCallBackTaskID { get; set; }
		public bool ysnProblemAlert { get; set; }
		public bool ysnInHouse { get; set; }
		/// <summary>
		/// A short holds only -32768 to 32767, so a wider value must be range-checked before it is
		/// stored here; the same limit applies to the two included-flag fields below.
		/// </summary>
		public short intTaxGroupTypeID { get; set; }
		public string strLabourRateID { get; set; }
		public string strTravelRateID { get; set; }
		/// <summary>
		/// The dbl prefix doesn't match the type here: these amounts are Decimal, while the
		/// discount fields further down are double, and C# needs an explicit cast to mix the two in
		/// arithmetic.
		/// </summary>
		public Decimal dblLabourSurcharge { get; set; }
		public Decimal dblTravelSurcharge { get; set; }
		public string memInvoiceComments { get; set; }
		public bool ysnPMDue { get; set; }
		public bool ysnPMPerformed { get; set; }
		public bool ysnFlagTask { get; set; }
		public string memFlagTaskComments { get; set; }
		public string strInvoiceNumber { get; set; }
		public DateTime? dtmInvoiceDate { get; set; }
		public string memWorkPerformed { get; set; }
		public int? lngResolutionCodeID { get; set; }
		public string memNextTaskComments { get; set; }
		public string memLastTaskComments { get; set; }
		public Decimal dblBilledLabour { get; set; }
		public Decimal dblBilledTravel { get; set; }
		public Decimal dblBilledParts { get; set; }
		public Decimal dblPartsCost { get; set; }
		public short intLabourIncludedFlag { get; set; }
		public short intTravelIncludedFlag { get; set; }
		public string strCustomerPONumber { get; set; }
		public Decimal dblExpenseAmount { get; set; }
		public Decimal dblExpenseCost { get; set; }
		public int? lngKitID { get; set; }
		public int? lngReferenceID { get; set; }
		public string memReference { get; set; }
		public string sCreatedUser { get; set; }
		public bool ysnEstimate { get; set; }
		public int? lngPaymentTypeID { get; set; }
		public string sPaymentReference { get; set; }
		public double dblDiscountParts { get; set; }
		public double dblDiscountLabour { get; set; }
		public string sDiscountPartsDesc { get; set; }
		public string sDiscountLabourDesc { get; set; }
		public double? dblExchangeRate { get; set; }
		public int lngCurrencyID { get; set; }
		public byte[] SSMA_TimeStamp { get; set; }
		public Guid? sOfflineLink { get; set; }
		public bool ysnSuppressOverdueNotifications { get; set; }
		public int? lngServiceStatusID { get; set; }
		public DateTime? dtmPending { get; set; }
		public double dblPendingMins { get; set; }
		public string sPendingReason { get; set; }
		public Decimal dblServiceCharge { get; set; }
		public bool ysnUseSECharge { get; set; }
		public string sTechStatus { get; set; }
		public int lngServiceTaskTravelSequence { get; set; }
		public int lngServiceTaskLabourSequence { get; set; }
		public bool ysnHoldEvents { get; set; }
		public bool ysnSECompleted { get; set; }
	}
}
