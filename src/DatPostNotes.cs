/*
 * Represents a DatPostNotes row as a CSLA business object keyed by a Guid ID, holding a PostID
 * Guid and the note text. New, Get and Delete send all work through the data portal.
 * DataPortal_Fetch pulls the row through the lite query API and loads it without running rules,
 * while AddBusinessRules constrains only Notes.
 */
using System;
using Csla;
using Csla.Data;
using Csla.Validation;
using System.ComponentModel;
using Csla.Serialization;
using System.Data;
using System.Data.SqlClient;
using BRARORIA;
using OpenExpressApp.ORM;
using lite;
using BRARORIA.DBModule;

namespace BRARORIA.EHR.Library
{
	[Serializable]
	[BRARORIA.DBModule.Table("DatPostNotes","ID")]
	[lite.Table(Name="DatPostNotes")]
	public class DatPostNotes : BaseEntity
    {
        #region Business Properties and Methods
		
		private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(DatPostNotes), new PropertyInfo<System.Guid>("ID"));
		[PK]
		[Column]
        [DataObjectField(true, true)]
		public System.Guid ID
		{
			get { return GetProperty<System.Guid>(IDProperty); }
			set { SetProperty<System.Guid>(IDProperty, value); }
		}
		private static PropertyInfo<System.Guid> PostIDProperty = RegisterProperty<System.Guid>(typeof(DatPostNotes), new PropertyInfo<System.Guid>("PostID"));
		[Column]
		public System.Guid PostID
		{
			get { return GetProperty<System.Guid>(PostIDProperty); }
			set { SetProperty<System.Guid>(PostIDProperty, value); }
		}
		private static PropertyInfo<string> NotesProperty = RegisterProperty<string>(typeof(DatPostNotes), new PropertyInfo<string>("Notes"));
		[Column]
		public string Notes
		{
			get { return GetProperty<string>(NotesProperty); }
			set { SetProperty<string>(NotesProperty, value); }
		}
		
		
		/// <summary>
		/// Notes is the only rule target: it must be non-empty and at most 500 characters, so 500
		/// passes and 501 breaks. PostID may stay Guid.Empty.
		/// </summary>
		protected override void AddBusinessRules()
		{
            ValidationRules.AddRule(CommonRules.StringRequired, "Notes");
            ValidationRules.AddRule(CommonRules.StringMaxLength,
                new CommonRules.MaxLengthRuleArgs("Notes", 500));
		}
		

        #endregion

        #region Factory Methods

	
        public static DatPostNotes New()
        {
            return DataPortal.Create<DatPostNotes>();
        }

        public static DatPostNotes Get(System.Guid ID)
        {
			return DataPortal.Fetch<DatPostNotes>(new Csla.SingleLazyCriteria<DatPostNotes,System.Guid>(ID, false));
        }

		public static void Delete(System.Guid ID)
		{
			DataPortal.Delete<DatPostNotes>(ID);
		}



        /// <summary>
        /// Runs on the client with no data access. Checking rules up front leaves a new note
        /// invalid until Notes is filled in.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            ValidationRules.CheckRules();
        }


        private void DataPortal_Fetch(System.Guid ID)
        {
            using (var connection = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                var db = DbFactory.Instance.GetDb(connection.Connection);
                var query = db.Query();
                query.Constrain("ID").Equal(ID);
                // Row 0 of the query result is taken with no count check, so an ID that matches
                // nothing fails here rather than yielding an empty note.
                var record = db.Select<DatPostNotes>(query)[0];
                LoadProperty<System.Guid>(IDProperty, record.ID);
                LoadProperty<System.Guid>(PostIDProperty, record.PostID);
                LoadProperty<string>(NotesProperty, record.Notes);
            }
        }


        /// <summary>
        /// Runs in a TransactionScope and passes IDProperty on to the inherited DataPortal_Delete.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
			this.DataPortal_Delete(IDProperty);
        }

        #endregion
        
    }
}
