using System;
using System.IO;
using System.Net;
using ConnectCoreBLEConfigurator.Exceptions;
using ConnectCoreBLEConfigurator.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ConnectCoreBLEConfigurator.Utils
{
	/// <summary>
	/// This class contains methods to manage DRM operations.
	/// </summary>
	public class DRMUtils
    {

        /******************************* CONSTANTS ********************************/

        // Methods.
        private const string METHOD_POST = "POST";

        // JSon keys.
        private const string KEY_ERROR_MESSAGE = "error_message";
        private const string KEY_ERROR_STATUS = "error_status";
        private const string KEY_LIST = "list";

        // DRM API addresses.
        private const string DEVICE_API_ADDRESS = "/ws/v1/devices/inventory";

        /******************************* METHODS ********************************/

        /// <summary>
        /// Requests the registration of a new device to Fentetor's DRM using the
        /// provided DRM device credentials.
        /// </summary>
        /// <param name="drmCredentials">The DRM device credentials.</param>
        /// <param name="deviceID">The device ID.</param>
        /// <exception cref="DRMException">If there is a problem registering the device.</exception>
        public static void RegisterDevice(DRMCredentials drmCredentials, string deviceID)
        {
            // The body carries only the device ID. The account credentials travel as Basic
            // authentication on the request.
            JObject data = new JObject
            {
                {"id", deviceID }
            };
            string response = SendRequest(new Uri(drmCredentials.Server.URL + DEVICE_API_ADDRESS),
                drmCredentials, METHOD_POST, data.ToString());

            // Success requires the first entry of "list" to carry error_status 200 or 201. A
            // missing or empty list, or an entry without error_status, ends in the generic
            // errorCause.
            try
            {
                string errorCause = "Unknown error during registration process";
                JObject responseJson = JObject.Parse(response);
                if (responseJson.ContainsKey(KEY_LIST))
                {
                    // Only the first entry is inspected, since each request sends a single device
                    // ID.
                    JObject firstEntry = (JObject)responseJson.GetValue(KEY_LIST).First;
                    if (firstEntry != null && firstEntry.ContainsKey(KEY_ERROR_STATUS))
                    {
                        int errorStatus = int.Parse(firstEntry.GetValue(KEY_ERROR_STATUS).ToString());
                        if (errorStatus != 200 && errorStatus != 201)
                        {
                            if (firstEntry.ContainsKey(KEY_ERROR_MESSAGE))
                            {
                                errorCause = firstEntry.GetValue(KEY_ERROR_MESSAGE).ToString();
                                // Two known server texts are mapped to friendlier messages. Any
                                // other text is passed on unchanged.
                                if (errorCause.Contains("Nothing to update"))
                                {
                                    errorCause = "Device already registered";
                                } else if (errorCause.Contains("not owned by this customer"))
                                {
                                    errorCause = "Device already registered in another account";
                                }
                            }
                            throw new DRMException(errorCause);
                        }
                    } else
                    {
                        throw new DRMException(errorCause);
                    }
                } else
                {
                    throw new DRMException(errorCause);
                }
            }
            catch (JsonReaderException e)
            {
                // Bodies that are not valid JSON are reported as DRMException, the same type used
                // for request failures.
                throw new DRMException("Invalid answer from server: " + e.Message);
            }
        }

        /// <summary>
        /// Sends a request to the DRM.
        /// </summary>
        /// <param name="url">The URL to send the request.</param>
        /// <param name="drmCredentials">The DRM device credentials.</param>
        /// <param name="method">The method.</param>
        /// <param name="data">The data to append to the request.</param>
        /// <exception cref="DRMException">If there is a problem sending the request.</exception>
        private static string SendRequest(Uri url, DRMCredentials drmCredentials, string method, string data)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            // Basic credentials are registered only for this exact URL.
            CredentialCache credentialCache = new CredentialCache
            {
                { url, "Basic", new NetworkCredential(drmCredentials.User, drmCredentials.Password) }
            };
            request.Method = method;
            request.Credentials = credentialCache;
            // Need this header or HTTP request will fail with some error
            request.ContentType = "application/json";
            try
            {
                using (StreamWriter streamWriter = new StreamWriter(request.GetRequestStream()))
                {
                    streamWriter.Write(data);
                }

                using (WebResponse response = request.GetResponse())
                {
                    using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
                    {
                        return streamReader.ReadToEnd();
                    }
                }
            }
            catch (IOException e)
            {
                throw new DRMException(e.Message);
            }
            catch (WebException e)
            {
                string error = "";
                // Without an HTTP response there is no body to read, so the transport message is
                // used directly.
                if (e.Response == null)
                    throw new DRMException(e.Message);
                // Process JSON response.
                using (Stream stream = e.Response.GetResponseStream())
                using (StreamReader sr = new StreamReader(stream))
                {
                    string text = sr.ReadToEnd();
                    // Any body containing "401" anywhere is reported as bad credentials. Other
                    // bodies are passed on verbatim.
                    error = text.Contains("401") ? "Invalid account credentials." : text;
                }
                throw new DRMException(error);
            }
        }
    }
}
