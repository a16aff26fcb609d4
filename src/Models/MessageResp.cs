namespace DLMSWebAPI.Models
{
    /// <summary>
    /// The answer to the Tow Module: a message, the TCN of the tow when CAD took it, and a code
    /// (0 when all went well, 4001-4060 for what went wrong).
    /// </summary>
    public class MessageResp
    {
        public string response { get; set; }
        public string TCN { get; set; }
        public int code { get; set; }
    }
}
