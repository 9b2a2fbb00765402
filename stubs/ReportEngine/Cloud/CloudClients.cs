// Stand-in for the report engine's cloud storage clients and their forms: each form names
// the service and shows what it was handed; the stand-in does no network work.
using System.Drawing;
using System.Windows.Forms;
using FastReport.Forms;

namespace FastReport.Cloud.StorageClient
{
  /// <summary>
  /// Has no members in this stub, unlike the engine's base class, through which its clients save an
  /// exported report to the service. Each client class below is likewise empty.
  /// </summary>
  public abstract class CloudStorageClient
  {
  }

  /// <summary>
  /// Asks for an application's client id and secret.
  /// </summary>
  public class ClientInfoFormBase : StandInForm
  {
    private readonly TextBox idBox = new TextBox();
    private readonly TextBox secretBox = new TextBox();

    public ClientInfoFormBase(string service)
      : base(service, "Enter the application's client id and secret.",
        "The stand-in does no network work.")
    {
      secretBox.UseSystemPasswordChar = true;
      TableLayoutPanel panel = new TableLayoutPanel();
      panel.ColumnCount = 2;
      panel.Dock = DockStyle.Top;
      panel.Height = 60;
      panel.Controls.Add(new Label { Text = "Client id:", AutoSize = true }, 0, 0);
      panel.Controls.Add(idBox, 1, 0);
      panel.Controls.Add(new Label { Text = "Client secret:", AutoSize = true }, 0, 1);
      panel.Controls.Add(secretBox, 1, 1);
      idBox.Width = secretBox.Width = 240;
      Controls.Add(panel);
      ClientSize = new Size(ClientSize.Width, ClientSize.Height + panel.Height);
    }

    public string Id
    {
      get { return idBox.Text; }
      set { idBox.Text = value; }
    }

    public string Secret
    {
      get { return secretBox.Text; }
      set { secretBox.Text = value; }
    }
  }
}

namespace FastReport.Cloud.StorageClient
{
  /// <summary>
  /// A service form handed an application's client id and secret.
  /// </summary>
  public class ClientStorageFormBase : StandInForm
  {
    public ClientStorageFormBase(string service, SkyDrive.ClientInfo info, Report report)
      : base(service, "Client id: " + info.Id, "Client secret: " + Hidden(info.Secret),
        "Report: " + report.ReportName, "The stand-in does no network work; nothing is uploaded.")
    {
    }
  }
}

namespace FastReport.Cloud.StorageClient.Ftp
{
  public class FtpStorageClient : CloudStorageClient { }

  public class FtpStorageClientForm : StandInForm
  {
    public FtpStorageClientForm(string server, string username, string password, Report report)
      : base("FTP", "Server: " + server, "User name: " + username, "Password: " + Hidden(password),
        "Report: " + report.ReportName, "The stand-in does no network work; nothing is uploaded.")
    {
    }
  }
}

namespace FastReport.Cloud.StorageClient.SkyDrive
{
  public class SkyDriveStorageClient : CloudStorageClient { }

  /// <summary>
  /// An application's name, client id and client secret.
  /// </summary>
  public class ClientInfo
  {
    public string Name { get; }
    public string Id { get; }
    public string Secret { get; }

    public ClientInfo(string name, string id, string secret)
    {
      Name = name;
      Id = id;
      Secret = secret;
    }
  }

  public class ClientInfoForm : ClientInfoFormBase
  {
    public ClientInfoForm() : base("OneDrive") { }
  }

  public class SkyDriveStorageClientForm : ClientStorageFormBase
  {
    public SkyDriveStorageClientForm(ClientInfo info, Report report) : base("OneDrive", info, report) { }
  }
}

namespace FastReport.Cloud.StorageClient.Box
{
  public class BoxStorageClient : CloudStorageClient { }

  public class ClientInfoForm : ClientInfoFormBase
  {
    public ClientInfoForm() : base("Box") { }
  }

  public class BoxStorageClientForm : ClientStorageFormBase
  {
    public BoxStorageClientForm(SkyDrive.ClientInfo info, Report report) : base("Box", info, report) { }
  }
}

namespace FastReport.Cloud.StorageClient.GoogleDrive
{
  public class GoogleDriveStorageClient : CloudStorageClient { }

  public class ClientInfoForm : ClientInfoFormBase
  {
    public ClientInfoForm() : base("Google Drive") { }
  }

  public class GoogleDriveStorageClientForm : ClientStorageFormBase
  {
    public GoogleDriveStorageClientForm(SkyDrive.ClientInfo info, Report report) : base("Google Drive", info, report) { }
  }
}

namespace FastReport.Cloud.StorageClient.Dropbox
{
  public class DropboxStorageClient : CloudStorageClient { }

  /// <summary>
  /// Asks for an access token.
  /// </summary>
  public class ApplicationInfoForm : StandInForm
  {
    private readonly TextBox tokenBox = new TextBox();

    public ApplicationInfoForm()
      : base("Dropbox", "Enter the application's access token.", "The stand-in does no network work.")
    {
      tokenBox.UseSystemPasswordChar = true;
      tokenBox.Dock = DockStyle.Top;
      Controls.Add(tokenBox);
    }

    public string AccessToken
    {
      get { return tokenBox.Text; }
      set { tokenBox.Text = value; }
    }
  }

  public class DropboxStorageClientForm : StandInForm
  {
    public DropboxStorageClientForm(string accessToken, Report report)
      : base("Dropbox", "Access token: " + Hidden(accessToken),
        "Report: " + report.ReportName, "The stand-in does no network work; nothing is uploaded.")
    {
    }
  }
}

namespace FastReport.Cloud.StorageClient.FastCloud
{
  public class FastCloudStorageClient : CloudStorageClient { }

  public class FastCloudStorageClientSimpleForm : StandInForm
  {
    public FastCloudStorageClientSimpleForm(Report report)
      : base("Cloud", "Report: " + report.ReportName, "The stand-in does no network work; nothing is uploaded.")
    {
    }
  }
}
