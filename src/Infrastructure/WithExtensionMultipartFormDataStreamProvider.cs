/*
 * Saves each uploaded multipart file under a new GUID name that keeps only the client file name's
 * extension, so client names never become local names.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web.Http;
using DLMSWebAPI.Infrastructure.Util;

namespace DLMSWebAPI.Infrastructure
{
    public class WithExtensionMultipartFormDataStreamProvider : MultipartFormDataStreamProvider
    {
        public WithExtensionMultipartFormDataStreamProvider(string rootPath): base(rootPath)
        {
        }


        public override string GetLocalFileName(HttpContentHeaders headers)
        {
            // The extension is taken after cleaning the name, so a name like "x.pdf" yields
            // ".pdf"; a blank name yields no extension.
            var extension = !string.IsNullOrWhiteSpace(headers.ContentDisposition.FileName) ? Path.GetExtension(OSUtil.GetValidFileName(headers.ContentDisposition.FileName)) : "";
            return Guid.NewGuid().ToString() + extension;
        }
    }
}
