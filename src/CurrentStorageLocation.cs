/*
 * Carries a storage position as four free-form strings (lot, section, row, space), plus an integer
 * towing identifier, an integer status code and a message string. Each property only reads or
 * writes its own private field, so nothing is checked or derived, and unset strings stay null
 * while unset integers stay 0.
 */
using System;
using System.Net.Http;
using System.Web;
using System.Web.Configuration;
using System.Data.SqlClient;
using System.Web.Http;

namespace DLMSWebAPI
{
    public class CurrentStorageLocation
    {
        private String _StorageLot;

        private String _Section;

        private String _Row;

        private String _Space;

        private int _Towing_Id;

        private int _StatusId;

        private string _Message;

        public String StorageLot
        {
            get { return _StorageLot; }
            set { _StorageLot = value; }
        }

        public String Section
        {
            get { return _Section; }
            set { _Section = value; }
        }

        public String Row
        {
            get { return _Row; }
            set { _Row = value; }
        }

        public String Space
        {
            get { return _Space; }
            set { _Space = value; }
        }

        public int Towing_Id
        {
            get { return _Towing_Id; }
            set { _Towing_Id = value; }
        }

        /// <summary>
        /// The class gives status values no meaning of its own, so any int is accepted.
        /// </summary>
        public int StatusId
        {
            get { return _StatusId; }
            set { _StatusId = value; }
        }

        public string Message
        {
            get { return _Message; }
            set { _Message = value; }
        }
    }
}
