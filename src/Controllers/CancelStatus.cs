/*
 * Plain data shapes: CancelStatusObj carries a TCN set by its constructor, and Response pairs an
 * Id with a result string.
 */
using System;
using Newtonsoft.Json;

namespace DLMSWebAPI.Controllers
{
    public class CancelStatusObj
    {
        public CancelStatusObj(String tcn)
        {
            TCN = tcn;
        }
        public String TCN { get; set; }
    }
    public class Response
    {
        public int Id { get; set; }
        public string result { get; set; }

    }
}
