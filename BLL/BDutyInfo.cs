using BRARORIA.EHR.Library;
using OpenExpressApp.DB.Utils;

namespace BRARORIA.BLL
{
    /// <summary>The business layer's check on duties, which DatDutyInfo.CheckData calls by name.</summary>
    public class BDutyInfo
    {
        /// <summary>A duty with that name exists.</summary>
        public bool IsExistByName(string name)
        {
            using (var db = DBHelper.CreateDb("ConnString"))
            {
                return db.Select<DatDutyInfo>(db.Query().Constrain("Name").Equal(name)).Count > 0;
            }
        }
    }
}
