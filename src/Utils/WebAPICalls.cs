/*
 * Sends HTTP requests to a web API rooted at a fixed base address and returns response bodies as
 * strings. Get, Post and their async twins each prefix the given path, add a Bearer header from
 * the shared AuthenticationToken, and read the whole reply. Any failure shows a message box and
 * yields an empty string. Authenticate must succeed first, because it is the only code here that
 * stores the token those headers carry.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Forms;

namespace SelreTor.Utils
{
    public class WebAPICalls
    {
        /// <summary>
        /// Static and public, so changing it redirects every later request from all instances.
        /// Paths are appended with no separator, so a path should begin with a slash.
        /// </summary>
        public static string IPAddressPrefix = "http://localhost:13015/api";
        /// <summary>
        /// Blocking GET. GetResponse throws for a non-success status, so such replies also end in
        /// the catch. Callers cannot tell a failed call from an empty body, since both return an
        /// empty string.
        /// </summary>
        public String Get(string uri)
        {
            String webResult = "";
            try
            {
                uri = IPAddressPrefix + uri;
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(uri);
                // Asks for compressed replies and inflates them transparently, so the reader sees
                // plain text.
                httpWebRequest.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                // Sent on every call; before a successful Authenticate the token is null and the
                // header holds only the scheme word.
                httpWebRequest.Headers.Add("Authorization", "Bearer " + AuthenticationToken.authenticationToken);
                
                using (HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    using (Stream stream = httpWebResponse.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(stream))
                        {
                            webResult = reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("An error occurred communicating with the database (get) : " + ex.Message);
            }
            return webResult;
        }
        /// <summary>
        /// Same request as Get, but it awaits the response and the read, so it does not block the
        /// calling thread while waiting.
        /// </summary>
        public async Task<String> GetAsync(string uri)
        {
            String webResult = "";
            try
            {
                uri = IPAddressPrefix + uri;
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(uri);
                httpWebRequest.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                httpWebRequest.Headers.Add("Authorization", "Bearer " + AuthenticationToken.authenticationToken);
                WebResponse response = await httpWebRequest.GetResponseAsync();
                using (HttpWebResponse httpWebResponse = (HttpWebResponse)response)
                {
                    using (Stream stream = httpWebResponse.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(stream))
                        {
                            webResult = await reader.ReadToEndAsync();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("An error occurred communicating with the database (get async) : " + ex.Message);
            }
            return webResult;
        }

        /// <summary>
        /// Sends data as a UTF-8 body with the given content type. The method defaults to POST, and
        /// a caller may pass another verb such as PUT for the same call shape.
        /// </summary>
        public String Post(string uri, string data, string contentType, string method = "POST")
        {
            string webResult = "";
            try
            {
                uri = IPAddressPrefix + uri;
                // ContentLength must count bytes, not characters: "café" is 4 characters but 5
                // UTF-8 bytes.
                byte[] dataBytes = Encoding.UTF8.GetBytes(data);
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(uri);
                httpWebRequest.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                httpWebRequest.Headers.Add("Authorization", "Bearer "+AuthenticationToken.authenticationToken);
                // Length, type and verb are all set before GetRequestStream, since the request
                // headers are fixed once the body stream is opened.
                httpWebRequest.ContentLength = dataBytes.Length;
                httpWebRequest.ContentType = contentType;
                httpWebRequest.Method = method;
                // The using block closes the body stream before GetResponse runs, which completes
                // the upload.
                using (Stream requestBody = httpWebRequest.GetRequestStream())
                {
                    requestBody.Write(dataBytes, 0, dataBytes.Length);
                }
                using (HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(stream))
                        {
                            webResult = reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("An error occurred communicating with the database: (post) " + ex.Message);
            }
            return webResult;
        }
        /// <summary>
        /// Async form of Post; the body write, the response and the read are awaited in that order.
        /// </summary>
        public async Task<String> PostAsync(string uri, string data, string contentType, string method = "POST")
        {
            string webResult = "";
            try
            {
                uri = IPAddressPrefix + uri;
                byte[] dataBytes = Encoding.UTF8.GetBytes(data);
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
                request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                request.Headers.Add("Authorization", "Bearer " + AuthenticationToken.authenticationToken);
                
                request.ContentLength = dataBytes.Length;
                request.ContentType = contentType;
                request.Method = method;
                request.PreAuthenticate = true;

                using (Stream requestBody = request.GetRequestStream())
                {
                    await requestBody.WriteAsync(dataBytes, 0, dataBytes.Length);
                }

                WebResponse response = await request.GetResponseAsync();
                using (HttpWebResponse httpWebResponse = (HttpWebResponse)response)
                {
                    using (Stream stream = httpWebResponse.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(stream))
                        {
                            webResult = await reader.ReadToEndAsync();
                        }
                    }
                }       
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("An error occurred communicating with the database: (post async) " + ex.Message);
            }
            return webResult;
        }
        /// <summary>
        /// Returns true when the server grants a token and stores the token and credentials for
        /// later calls. Returns false on a rejected grant or any exception.
        /// </summary>
        public bool Authenticate(String uri, String userName, String password)
        {
            try
            {
                // The token endpoint path is prefixed like any other call, but this request
                // carries no Authorization header.
                uri = IPAddressPrefix + uri;
                //If existing user name and password are entered then return;
                if (AuthenticationToken.authenticationToken != null)
                {
                    // A repeat login with the same user name and password skips the network and
                    // reuses the stored token; different credentials fall through and request a
                    // new one.
                    if (AuthenticationToken.userName == userName && AuthenticationToken.password == password)
                    {
                        return true;
                    }
                }

                bool result = true;

                // Password grant sent as a form body. EscapeDataString keeps separators in values
                // from splitting fields, so a password "a&b" is sent as "a%26b", and a null name
                // or password is sent empty.
                String dataParam = "grant_type=password&username=" + Uri.EscapeDataString(userName ?? "") + "&password=" + Uri.EscapeDataString(password ?? "") + "&module=visualscheduler";

                
                byte[] dataBytes = Encoding.UTF8.GetBytes(dataParam);

                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(uri);
                httpWebRequest.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                httpWebRequest.ContentLength = dataBytes.Length;
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/x-www-form-urlencoded";
                httpWebRequest.PreAuthenticate = true;

                // Asks for JSON, which is what JsonConvert parses below.
                httpWebRequest.Accept = "application/json";

                using (Stream requestBody = httpWebRequest.GetRequestStream())
                {
                    requestBody.Write(dataBytes, 0, dataBytes.Length);
                }
                using (HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    using (Stream stream = httpWebResponse.GetResponseStream())
                    using (StreamReader reader = new StreamReader(stream, Encoding.Default))
                    {
                        if (httpWebResponse == null) result =false;
                        // GetResponse throws for non-success codes, so only a success code other
                        // than 200 reaches this check and clears result.
                        if (httpWebResponse.StatusCode != HttpStatusCode.OK) result = false;
                        
                        // The reply is read with the system default encoding and matched by
                        // property name into AuthenticationResults.
                        AuthenticationResults authenticationResults = JsonConvert.DeserializeObject<AuthenticationResults>(reader.ReadToEnd());

                        // A rejected grant keeps result false, so the stored token and credentials
                        // stay as they were.
                        if (authenticationResults.error == "invalid_grant") result = false;
                        if (result)
                        {
                            // The three values are stored together so the cached check at the top
                            // compares against the credentials that earned this token.
                            AuthenticationToken.authenticationToken = authenticationResults.access_token;
                            AuthenticationToken.userName = userName;
                            AuthenticationToken.password = password;
                        }               
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                // The message names the user but not the password; the caller only sees false.
                System.Windows.Forms.MessageBox.Show("An error occurred authenticating user : " + userName + " : " + ex.Message);
                return false;
            }
        }
    }
}
