using System;
using System.IO;
using System.Net;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Unicode;
using System.Threading.Tasks;
using ConnectCoreBLEConfigurator.Exceptions;
using ConnectCoreBLEConfigurator.Models;
using ConnectCoreBLEConfigurator.Pages;
using Newtonsoft.Json.Linq;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace ConnectCoreBLEConfigurator.Utils
{
	/// <summary>
	/// This class contains methods to manage Cloud Services operations.
	/// </summary>
	public class CloudServicesUtils
    {
        /******************************* MEMBERS ********************************/

        // Used to serialize encoding special characters.
        private static readonly JsonSerializerOptions serializeOptions = new JsonSerializerOptions()
        {
            Encoder = JavaScriptEncoder.Create(UnicodeRanges.All),
            WriteIndented = true
        };

        /******************************* CONSTANTS ********************************/

        // JSon tags.
        private const string TAG_MAC = "mac";
        private const string TAG_USER = "username";
        private const string TAG_PASSWORD = "password";
        private const string TAG_STATUS = "status";
        private const string TAG_TOKEN = "token";

        // Messages.
        private const string MESSAGE_PROVISIONED = "The device has successfully been provisioned in your account.";

        // Message icons.
        private const string GLYPH_PROVISIONED = "\uE35C";

        // Methods.
        private const string METHOD_GET = "GET";
        private const string METHOD_POST = "POST";
        private const string METHOD_PUT = "PUT";

        // API addresses.
        private static string CLOUD_SERVICES_URL => Environment.GetEnvironmentVariable("CLOUD_SERVICES_URL") ?? "https://oemcloudservices.fentetor.com/ws/";
        private const string WS_ACCOUNT = "account";
        private const string WS_DEVICE = "device";
        private const string WS_TOKEN = "token";

        // Error messages.
        private const string ACTION_REDIRECT = "REDIRECT";
        /// <summary>
        /// Prefix of redirect errors. IsRedirectToToken looks for ACTION_REDIRECT inside the
        /// formatted message, so both must keep sharing that word.
        /// </summary>
        private const string ERROR_REDIRECT = "REDIRECT: {0}";
        private const string HEADER_LOCATION = "Location";

        // Cloud services status.
        private const string STATUS_FREE = "free";
        /// <summary>
        /// CanProvisionDevice treats only this status as blocking. Any other value means the device
        /// may be provisioned.
        /// </summary>
        private const string STATUS_PROVISIONED = "provisioned";

        /******************************* METHODS ********************************/

        /// <summary>
        /// Requests the creation of a new account to Fentetor's Cloud Services using the
        /// provided account information.
        /// </summary>
        /// <param name="accountInformation">The account information.</param>
        /// <exception cref="CloudServicesException">If there is a problem creating the account.</exception>
        public static void CreateAccount(AccountInformation accountInformation)
        {
            // Serialized with System.Text.Json and serializeOptions so non-ASCII characters in the
            // account data are written as they are, not as Unicode escape sequences. The other
            // requests build their bodies with Newtonsoft JObject.
            SendRequest(new Uri(CLOUD_SERVICES_URL + WS_ACCOUNT), METHOD_POST,
                JsonSerializer.Serialize(accountInformation, serializeOptions));
        }

        /// <summary>
        /// Request Cloud Services to activate the account that was previously requested to create,
        /// using the provided account information and activation token. .
        /// </summary>
        /// <param name="accountInformation">The account information.</param>
        /// <param name="activationToken">The activation token.</param>
        /// <exception cref="CloudServicesException">If there is a problem requesting to activate the account.</exception>
        public static void ActivateAccount(AccountInformation accountInformation, string activationToken)
        {
            // Same endpoint as CreateAccount, but sent with PUT and carrying the token instead of
            // the full account data.
            Uri url = new Uri(CLOUD_SERVICES_URL + WS_ACCOUNT);
            JObject data = new JObject
            {
                {TAG_MAC, accountInformation.Mac},
                {TAG_USER, accountInformation.User},
                {TAG_TOKEN, activationToken}
            };
            SendRequest(url, METHOD_PUT, data.ToString());
        }

        /// <summary>
        /// Requests Cloud Services to generate activation token, using the
        /// provided account information.
        /// </summary>
        /// <param name="accountInformation">The account information.</param>
        /// <exception cref="CloudServicesException">If there is a problem requesting an activation token.</exception>    
        public static void RequestActivationToken(AccountInformation accountInformation)
        {
            // Targets the token endpoint with just MAC and user. The response body is discarded.
            Uri url = new Uri(CLOUD_SERVICES_URL + WS_TOKEN);
            JObject data = new JObject
            {
                {TAG_MAC, accountInformation.Mac},
                {TAG_USER, accountInformation.User}
            };
            SendRequest(url, METHOD_POST, data.ToString());
        }

        /// <summary>
        /// Checks whether or not the device can be provisioned on Cloud Services.
        /// </summary>
        /// <param name="mac">MAC associated with the device.</param>
		/// <returns><c>true</c> if this the device can be provisioned on Cloud Services, <c>false</c> otherwise.</returns>
        public static bool CanProvisionDevice(string mac)
        {
			try
			{
                // The MAC goes into the query string as given, so the service receives whatever
                // format the caller passes, with or without separators.
                Uri url = new Uri(CLOUD_SERVICES_URL + WS_DEVICE + "?mac=" + mac);
                JObject responseJson = JObject.Parse(SendRequest(url, METHOD_GET, null));
                // Returns false only when the status is exactly "provisioned". A missing status,
                // an unknown status or a failed request all count as provisionable, so
                // registration is attempted rather than blocked.
                if (responseJson.ContainsKey(TAG_STATUS))
                {
                    switch (responseJson.GetValue(TAG_STATUS).ToString())
                    {
                        case STATUS_FREE:
                            return true;
                        case STATUS_PROVISIONED:
                            return false;
                        default:
                            return true;
                    }
                }
                return true;
            }
            catch (CloudServicesException)
            {
                return true; // Device is free and can be provisioned on Cloud Services.
            }
        }

        /// <summary>
        /// Requests the provisioning of a new device to Fentetor's Cloud Services using the
        /// provided DRM device credentials.
        /// </summary>
        /// <param name="drmCredentials">The DRM device credentials.</param>
        /// <param name="mac">The MAC associated with the device.</param>
        /// <exception cref="CloudServicesException">If there is a problem registering the device.</exception>
        public static void RegisterDevice(DRMCredentials drmCredentials, string mac)
        {
            // Same device endpoint that CanProvisionDevice queries with GET.
            Uri url = new Uri(CLOUD_SERVICES_URL + WS_DEVICE);
            JObject data = new JObject
            {
                {TAG_MAC, mac},
                {TAG_USER, drmCredentials.User},
                {TAG_PASSWORD, drmCredentials.Password}
            };
            SendRequest(url, METHOD_POST, data.ToString());
        }

        /// <summary>
        /// Sends a request to Cloud Services.
        /// </summary>
        /// <param name="url">The URL to send the request.</param>
        /// <param name="method">The request method.</param>
        /// <param name="data">The data to append to the request.</param>
        /// <exception cref="CloudServicesException">If there is a problem sending the request.</exception>
        private static string SendRequest(Uri url, string method, string data)
        {
            // Returns the raw response body. Every transport or HTTP error is turned into
            // CloudServicesException.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method;
            request.ContentType = "application/json";
            // Redirects are not followed, so a 302 reaches the check below and becomes a REDIRECT
            // error that IsRedirectToToken detects.
            request.AllowAutoRedirect = false;
            try
            {
                // A null body means no request stream is opened, as for the GET in
                // CanProvisionDevice.
                if (data != null)
                {
                    using (StreamWriter streamWriter = new StreamWriter(request.GetRequestStream()))
                    {
                        streamWriter.Write(data);
                    }
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    // Only 302 Found is turned into an error here. The Location header is kept in
                    // the message.
                    if (response.StatusCode == HttpStatusCode.Found)
                        throw new CloudServicesException(string.Format(ERROR_REDIRECT, response.Headers.Get(HEADER_LOCATION)));

                    using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
                    {
                        return streamReader.ReadToEnd();
                    }
                }
            }
            catch (IOException e)
            {
                throw new CloudServicesException(e.Message);
            }
            catch (WebException e)
            {
                // When the server sent a response, its body becomes the exception message, so
                // callers see the service's own text. Without a response, the transport message is
                // used.
                string error = "";
                // Process JSON response.
                if (e.Response != null)
                {
                    using (Stream stream = e.Response.GetResponseStream())
                    using (StreamReader sr = new StreamReader(stream))
                    {
                        error = sr.ReadToEnd();
                    }
                } else
                {
                    error = e.Message;
                }
                throw new CloudServicesException(error);
            }
        }

        /// <summary>
        /// Waits for the token to be introduced by the user.
        /// </summary>
        /// <param name="accountInformation">The account information.</param>
        public static Task<string> WaitForActivationToken(AccountInformation accountInformation)
        {
            // Completed from the popup's Disappearing event, so the returned task stays pending
            // until the user closes the token page.
            var tcs = new TaskCompletionSource<string>();
            // Page creation and popup navigation run on the UI thread, so this method can be
            // called from any thread.
            Device.BeginInvokeOnMainThread(async () =>
            {
                TokenPage tokenPage = new TokenPage(accountInformation);
                tokenPage.Disappearing += (sender, e) =>
                {
                    // Closing the popup in any way other than the activate button yields null,
                    // which callers can treat as cancelled.
                    if (tokenPage.ActivatePressed())
                    {
                        tcs.SetResult(tokenPage.GetToken()); // return pressed
                    }
                    else
                    {
                        tcs.SetResult(null);
                    }
                };
                await PopupNavigation.Instance.PushAsync(tokenPage);
            });
            return tcs.Task;
        }

        /// <summary>
        /// Indicates whether or not the provided exception contains information related
        /// to a redirect directive.
        /// </summary>
        /// <param name="exception">The exception information.</param>
        /// <returns><c>true</c> if the exception contains information related to a redirect
        /// directive, <c>false</c> otherwise.</returns>
        public static bool IsRedirectToToken(CloudServicesException exception)
        {
            // Substring test on the message, so any error text containing REDIRECT counts as a
            // redirect, including a server body.
            return exception.Message.Contains(ACTION_REDIRECT);
        }

        /// <summary>
        /// Ends the session with Cloud Services. Every request carries its own data and no
        /// session is kept between them, so there is nothing to close.
        /// </summary>
        public static void Logout()
        {
        }

        /// <summary>
        /// Displays device provisioned dialog.
        /// </summary>
        public static void DisplayProvisionedDialog()
        {
            SoundUtils.PlayAudioFile(SoundUtils.SUCCESS_SHORT_SOUND);
            PopupWithIcon.Display(null, null, MESSAGE_PROVISIONED, GLYPH_PROVISIONED, PopupWithIcon.COLOR_SUCCESS, 60);
        }

    }
}
