/*
 * Wraps two stored-procedure reads: each method passes its two ids as named parameters through
 * GenericRepository and returns the rows as dynamic objects in a list.
 */
using Dapper;
using System.Collections.Generic;
using System.Linq;

namespace DLMSWebAPI.Repository
{
    public class PDFGeneratorRepository
    {

        public IEnumerable<dynamic> GetTowDetails(int TowingId, int userId)
        {
            DynamicParameters parameters = new DynamicParameters();
            parameters.Add("@TowingId", TowingId);
            parameters.Add("@UserId", userId);
            // ToList copies the rows, so the result does not depend on the disposed connection; no
            // matching rows gives an empty list.
            return GenericRepository.GetAllByStoredProc<dynamic>("[dbo].[SPOpenRecords]", parameters).ToList();
        }
        public IEnumerable<dynamic> Select_Image(int imageId, int TowingId)
        {
            DynamicParameters parameters = new DynamicParameters();

            parameters.Add("@imageId", imageId);
            parameters.Add("@towingid", TowingId);

            return GenericRepository.GetAllByStoredProc<dynamic>("[dbo].[Mob_SP_Select_Image]", parameters).ToList();
        }
    }
}
