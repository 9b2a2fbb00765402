// Stand-in for the report engine's messengers: the XMPP form shows what it was handed; the
// stand-in sends nothing.
using FastReport.Forms;

namespace FastReport.Messaging
{
  public abstract class MessengerBase
  {
  }
}

namespace FastReport.Messaging.Xmpp
{
  public class XmppMessenger : MessengerBase { }

  public class XmppMessengerForm : StandInForm
  {
    public XmppMessengerForm(string jidFrom, string password, string jidTo, Report report)
      : base("XMPP", "From: " + jidFrom, "Password: " + Hidden(password), "To: " + jidTo,
        "Report: " + report.ReportName, "The stand-in does no network work; nothing is sent.")
    {
    }
  }
}
