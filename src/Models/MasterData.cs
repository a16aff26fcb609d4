/*
 * Pairs an integer id with a description. The parameterless constructor leaves Id at 0 and
 * Description null, while the two-argument constructor sets both through the properties.
 */
using System.Web;

namespace DLMSWebAPI.Models
{
    public class MasterData
    {
        private int _id;
        private string _description;

        public int Id
        {
            get { return _id; }
            set { _id= value; }
        }
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public MasterData()
        {

        }

        public MasterData(int id, string Desc)
        {
            Id = id;
            Description = Desc;
        }
    }

}
