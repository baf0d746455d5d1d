/// <summary>
/// What calrivioLogUtil.SendMail_Native hands to its mail thread.
/// </summary>
public class SendMailContext
{
    public string send_to;
    public string subject;
    public string msgBody;
    public string[] attachments;

    public SendMailContext(string to, string subject, string msgBody, string[] attachments)
    {
        this.send_to = to;
        this.subject = subject;
        this.msgBody = msgBody;
        this.attachments = attachments;
    }
}
