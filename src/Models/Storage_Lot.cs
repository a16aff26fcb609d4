/*
 * Holds one storage lot as an id and a name; the constructor sets both and the properties allow
 * later changes, and with no parameterless constructor callers must always supply both values.
 */
namespace DLMSWebAPI.Models
{
  public  class Storage_Lot
    {
      private int _StorageId;
      private string _StorageLotName;

      public int Storage_Id
      {
          get { return _StorageId; }
          set { _StorageId = value; }
      }
      public string StorageLotName
      {
          get { return _StorageLotName; }
          set { _StorageLotName = value; }
      }
      public Storage_Lot(int storageid,string storagelotname)
      {
          this.Storage_Id = storageid;
          this.StorageLotName = storagelotname;
         
      }
    }
}
