/*
 * Holds one wrecker as an id and a name, both required by the only constructor and afterwards
 * readable and writable through the properties.
 */
namespace DLMSWebAPI.Models
{
    public class Wreckers
    {

        private int _WreckerId;
        private string _WreckerName;

        public int Wrecker_Id
        {
            get { return _WreckerId; }
            set { _WreckerId = value; }
        }
        public string Wrecker_Name
        {
            get { return _WreckerName; }
            set { _WreckerName = value; }
        }

       public  Wreckers(int Id, string Name)
       {
           this.Wrecker_Id = Id;
           this.Wrecker_Name = Name;
       }

    }
}
