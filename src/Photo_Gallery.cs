using System;
using System.Linq;

namespace DLMSWebAPI
{
    public class Photo_Gallery
    {
        public Photo_Gallery()
        {
        }

        public Photo_Gallery(long imageId, string imageType, string tcn)
        {
            mImageId = imageId;
            mImageType = imageType;
            mTCN = tcn;
        }

        long mImageId;

        public long Image_Id
        {
            get { return mImageId; }
            set { mImageId = value; }
        }

        string mImageType;

        public string Image_Type
        {
            get { return mImageType; }
            set { mImageType = value; }
        }

        string mTCN;

        public string TCN
        {
            get { return mTCN; }
            set { mTCN = value; }
        }
    }

    public class ReportViewerCredentials : Microsoft.Reporting.WebForms.IReportServerCredentials
    {
        public System.Security.Principal.WindowsIdentity ImpersonationUser
        {
            get
            {
                // Use default identity.
                return null;
            }
        }

        public System.Net.ICredentials NetworkCredentials
        {
            get
            {
                // Read the user information from the web.config file.  By reading the information on demand instead of 
                // storing it, the credentials will not be stored in session, reducing the vulnerable surface area to the
                // web.config file, which can be secured with an ACL.

                // User name
                string userName = System.Configuration.ConfigurationManager.AppSettings["UserName"];
                if (string.IsNullOrEmpty(userName))
                    throw new Exception("Missing user name from web.config file");

                // Password
                string password = System.Configuration.ConfigurationManager.AppSettings["Password"];
                if (string.IsNullOrEmpty(password))
                    throw new Exception("Missing password from web.config file");

                // Domain
                string domain = System.Configuration.ConfigurationManager.AppSettings["Domain"];
                if (string.IsNullOrEmpty(domain))
                    throw new Exception("Missing domain from web.config file");

                return new System.Net.NetworkCredential(userName, password, domain);
            }
        }

        public bool GetFormsCredentials(out System.Net.Cookie authCookie,
            out string userName, out string password, out string authority)
        {
            // Do not use forms credentials to authenticate.
            authCookie = null;
            userName = password = authority = null;
            return false;
        }
    }
    public class RowSpace
    {
        int mRowSpaceId;

        public int Space_Id
        {
            get { return mRowSpaceId; }
            set { mRowSpaceId = value; }
        }

        string mRowSpaceName;

        public string Space_Name
        {
            get { return mRowSpaceName; }
            set { mRowSpaceName = value; }
        }
    }
}
