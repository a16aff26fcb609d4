/*
 * Saves each uploaded multipart file under the client-supplied name, with double quotes stripped
 * and any directory part dropped, inside the folder given to the constructor.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web.Http;

namespace DLMSWebAPI.Infrastructure
{
    public class CustomMultipartFormDataStreamProvider : MultipartFormDataStreamProvider
    {
     

        public CustomMultipartFormDataStreamProvider(string path) : base(path)
        {
        }

        public override string GetLocalFileName(HttpContentHeaders headers)
        {
            // For the name "C:\docs\a.txt" (quotes included), this yields a.txt.
            return  Path.GetFileName(headers.ContentDisposition.FileName.Replace("\"", string.Empty));
         }
    }
}
