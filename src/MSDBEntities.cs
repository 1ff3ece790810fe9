/*
 * Gives Entity Framework access to the scheduling database through one DbSet per table or view. It
 * opens the connection string named MSDBEntities from the application configuration. The model
 * comes from that connection's mapping, not from these classes, so OnModelCreating refuses to run.
 */
namespace SelreTor
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public partial class MSDBEntities : DbContext
    {
        public MSDBEntities()
            : base("name=MSDBEntities")
        {
        }
    
        /// <summary>
        /// EF calls this only when it builds a model from the classes, so a connection string
        /// without a mapping fails here instead of yielding a schema guessed from the classes.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<tblCustomer> tblCustomers { get; set; }
        public virtual DbSet<tblPriorityCode> tblPriorityCodes { get; set; }
        public virtual DbSet<tblProvider> tblProviders { get; set; }
        public virtual DbSet<tblRequester> tblRequesters { get; set; }
        public virtual DbSet<tblServiceRequest> tblServiceRequests { get; set; }
        public virtual DbSet<tblServiceTaskTech> tblServiceTaskTeches { get; set; }
        public virtual DbSet<tblServiceTaskType> tblServiceTaskTypes { get; set; }
        public virtual DbSet<tblTechnicianZone> tblTechnicianZones { get; set; }
        public virtual DbSet<vuWebScheduler> vuWebSchedulers { get; set; }
        public virtual DbSet<tblServiceTask> tblServiceTasks { get; set; }
        public virtual DbSet<tblServiceRequestType> tblServiceRequestTypes { get; set; }
    }
}
