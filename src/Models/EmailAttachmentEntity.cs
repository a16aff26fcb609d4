/*
 * A plain property bag with no logic: strings for sender, recipient, subject, body, codes and
 * names, integer Failed, Delivered and EmailIdOut fields, and one attachment carried as bytes with
 * its file name.
 */
using Newtonsoft.Json;
using System;
using System.Dynamic;
using Dapper;
using System.Net.Mail;
using System.Data.SqlClient;

namespace DLMSWebAPI.Models
{
    public class EmailAttachmentEntity
    {
        public string FromEmail { get; set; }
        public string responseMessage { get; set; }
        public int EmailIdOut { get; set; }
        public string ErrorLog { get; set; }
        public string Application { get; set; }
        public int Failed { get; set; }
        public int Delivered { get; set; }
        public string ToReceipent { get; set; }
        public string Body { get; set; }
        public string Subject { get; set; }
        public string Code { get; set; }
        public string Guid { get; set; }
        public string PersonName { get; set; }
        public string screenType { get; set; }
        /// <summary>
        /// Holds the whole attachment in memory and stays null unless set.
        /// </summary>
        public Byte[] attachment { get; set; }
        public string fileName { get; set; }
    }

}
