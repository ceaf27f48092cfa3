// Stand-in for the cloud services server and the remote manager server (not reachable here), as a
// program: dotnet run --project stubs/CloudServices -- --urls http://127.0.0.1:5080
// The text messages with the activation tokens go to the folder of the setting CLOUD_SMS_FOLDER.
using System;
using CloudServices;
using Microsoft.AspNetCore.Builder;

string smsFolder = CloudServer.SMSFolder();
WebApplication app = CloudServer.Create(args, new CloudStore(smsFolder), false);
Console.WriteLine("Cloud stand-in: text messages go to " + smsFolder);
app.Run();
