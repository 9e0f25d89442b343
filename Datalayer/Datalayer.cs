/*
 * Wraps SQL Server stored procedures in one method per operation for users, property listings,
 * images, location and type lookups, bookings, ratings, profiles, renting options and payment
 * transactions. Most methods follow the same path. They put a fresh SqlConnection and a
 * stored-procedure SqlCommand into the shared con, cmd and da fields, bind typed parameters from a
 * model, and open the connection. They then execute, or fill a DataTable and copy each row into a
 * model by column name, and close the connection in a finally block. Because each call overwrites
 * those shared fields, one instance must run only one call at a time. The transaction methods use
 * a second connection string, and the cash payment flow chains a transaction insert there into a
 * booking write on the main database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using RenlaRia.Datalayer.TransactionsService;

namespace Datalayer
{
    /// <summary>
    /// Holds no data between calls apart from the three working fields below. Each data method
    /// opens and closes its own connection, so callers need no setup call or call order. The one
    /// multi-step flow, cash payment, runs its steps in order itself.
    /// </summary>
    public class Datalayer
    {
        /// <summary>
        /// Connection string for every data method except the two transaction methods. It is
        /// resolved once when the instance is constructed: the environment variable wins, and the
        /// built-in string is used only when the variable is unset. Changing the variable
        /// afterwards does not affect an instance that already exists.
        /// </summary>
        private readonly string strCon = Environment.GetEnvironmentVariable("RENLARIA_DB") ?? "Data Source=db.example;Initial Catalog=renlaria;User ID=<db-user>;Password=<db-password>;";

        /// <summary>
        /// Connection string used only by MARK_TRANSACTIONS_STATUS and Add_TRANSACTIONS_RETURN_INT,
        /// resolved the same way from its own environment variable. Work done through this
        /// connection commits on its own, apart from anything written through strCon.
        /// </summary>
        private readonly string strConTrans = Environment.GetEnvironmentVariable("SUBSCRIPTIONS_DB") ?? "Data Source=203.0.113.10;Initial Catalog=SUBSCRIPTIONS;User ID=<db-user>;Password=<db-password>;";

        /// <summary>
        /// Working connection, replaced at the start of each data call and closed in that call's
        /// finally block. Between calls it holds the last call's connection, already closed.
        /// </summary>
        SqlConnection con = null;
        /// <summary>
        /// Working command, rebuilt for every call. Parameters are added to the new command, so
        /// none carry over from an earlier call.
        /// </summary>
        SqlCommand cmd = null;
        /// <summary>
        /// Adapter used only by the read methods. Each read sets it afresh and points its
        /// SelectCommand at that call's cmd.
        /// </summary>
        SqlDataAdapter da = null;

        #region USERS

        /// <summary>
        /// Sends the four user fields to the insert-or-update procedure and returns the integer it
        /// selects, taken from the first column of the first row. No user id is passed, so any
        /// match for an update can rest only on these four values. The scalar is turned into text
        /// and then parsed. The procedure must therefore return an integer, or text that parses as
        /// one. With no row, ExecuteScalar gives null and the ToString call throws before USER_ID
        /// is assigned.
        /// </summary>
        public int Add_Update_USERS(USERS_Model model)
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            // Bracketed, schema-qualified name. CommandType.StoredProcedure makes the provider
            // call this procedure by name with the bound parameters, instead of running
            // CommandText as a batch.
            cmd.CommandText = "[dbo].[spx_Add_Update_USERS]";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            // VarChar parameters are added without a size, so the provider sizes each one from the
            // value it holds. A null model field is assigned as a plain C# null here.
            cmd.Parameters.Add("@FIRSTNAME", SqlDbType.VarChar).Value = model.FIRSTNAME;
            cmd.Parameters.Add("@LASTNAME", SqlDbType.VarChar).Value = model.LASTNAME;
            cmd.Parameters.Add("@EMAIL", SqlDbType.VarChar).Value = model.EMAIL;
            cmd.Parameters.Add("@GOOGLE_ID", SqlDbType.VarChar).Value = model.GOOGLE_ID;

            // Starts at 0, but 0 is never returned on failure. Any error in the try block throws
            // instead of falling through to the return.
            int USER_ID = 0;
            try
            {
                // Opened inside try so that the finally block closes it even when ExecuteScalar or
                // the parse fails.
                con.Open();
                USER_ID = Convert.ToInt32(cmd.ExecuteScalar().ToString());
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                // Runs on success and failure alike. Calling Close on a connection that never
                // opened does nothing, so a failed Open still reaches the caller cleanly.
                con.Close();
            }
            return USER_ID;
        }

        #endregion

        #region LU_USER_STATUS

        /// <summary>
        /// Inserts one user status from its description alone. The new id is not returned, so a
        /// caller that needs it has to read the list back with Get_LU_USER_STATUS.
        /// </summary>
        public void Add_LU_USER_STATUS(LU_USER_STATUS_Model model)
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Add_LU_USER_STATUS]";//whatever we are passing
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            cmd.Parameters.Add("@DESCRIPTION", SqlDbType.VarChar).Value = model.DESCRIPTION;//whatever parameters we are passing in stored procedure

            try
            {
                con.Open();
                // The affected-row count returned by ExecuteNonQuery is discarded. Success means
                // only that no exception was raised.
                cmd.ExecuteNonQuery();
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Sends the status id and its new description. An id with no matching row raises no error
        /// here, because the row count is not checked.
        /// </summary>
        public void Update_LU_USER_STATUS(LU_USER_STATUS_Model model)
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Update_LU_USER_STATUS]";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            cmd.Parameters.Add("@LU_USER_STATUS_ID", SqlDbType.Int).Value = model.LU_USER_STATUS_ID;
            cmd.Parameters.Add("@DESCRIPTION", SqlDbType.VarChar).Value = model.DESCRIPTION;

            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Deletes by LU_USER_STATUS_ID only; the description in the model is ignored. A refusal
        /// from the database, such as a constraint violation, reaches the caller as the rethrown
        /// SqlException.
        /// </summary>
        public void Delete_LU_USER_STATUS(LU_USER_STATUS_Model model)
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Delete_LU_USER_STATUS]";//whatever we are passing
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            cmd.Parameters.Add("@LU_USER_STATUS_ID", SqlDbType.Int).Value = model.LU_USER_STATUS_ID;//whatever parameters we are passing in stored procedure

            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Reads every user status into a new list, in the order the procedure returns them. No
        /// placeholder entry is added, unlike the location and type lookups, so an empty table
        /// gives an empty list. A NULL id makes Convert.ToInt32 throw. A NULL description becomes
        /// an empty string through Convert.ToString.
        /// </summary>
        public List<LU_USER_STATUS_Model> Get_LU_USER_STATUS()
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Get_LU_USER_STATUS]";//whatever we are passing
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            da = new SqlDataAdapter();
            da.SelectCommand = cmd;

            DataTable dataTable = new DataTable();
            List<LU_USER_STATUS_Model> unpModel = new List<LU_USER_STATUS_Model>();

            try
            {
                // Fill leaves a connection in the state it found it. Opening first therefore keeps
                // the connection open for the whole read and leaves closing to the finally block.
                con.Open();
                da.Fill(dataTable);

                // With zero rows this block is skipped and the empty list is returned unchanged.
                if (dataTable.Rows.Count > 0)
                {
                    for (int a = 0; a < dataTable.Rows.Count; a++)
                    {
                        LU_USER_STATUS_Model Model = new LU_USER_STATUS_Model();

                        // Columns are looked up by name. A procedure that renames or drops a
                        // column makes this line throw at run time, not at compile time.
                        Model.LU_USER_STATUS_ID = Convert.ToInt32(dataTable.Rows[a]["LU_USER_STATUS_ID"]);
                        Model.DESCRIPTION = Convert.ToString(dataTable.Rows[a]["DESCRIPTION"]);

                        unpModel.Add(Model);
                    }
                }
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }

            return unpModel;
        }

        #endregion
        #region PROPERTY_IMAGES

        /// <summary>
        /// Stores one image record: its name, its extension and the id of the property it belongs
        /// to. Only these naming fields are sent, never image content. Add_PROPERTIES can insert
        /// many of these rows at once through its table parameter.
        /// </summary>
        public void Add_PROPERTY_IMAGES(PROPERTY_IMAGES_Model model)
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Add_PROPERTY_IMAGES]";//whatever we are passing
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            cmd.Parameters.Add("@PROPERTY_IMAGE_NAME", SqlDbType.VarChar).Value = model.PROPERTY_IMAGE_NAME;
            cmd.Parameters.Add("@PROPERTY_IMAGE_EXTENSION", SqlDbType.VarChar).Value = model.PROPERTY_IMAGE_EXTENSION;
            cmd.Parameters.Add("@PROPERTY_ID", SqlDbType.Int).Value = model.PROPERTY_ID;

            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Sends the image id together with all three fields on every call. The model must
        /// therefore carry current values even for fields the caller is not changing.
        /// </summary>
        public void Update_PROPERTY_IMAGES(PROPERTY_IMAGES_Model model)
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Update_PROPERTY_IMAGES]";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            cmd.Parameters.Add("@PROPERTY_IMAGES_ID", SqlDbType.Int).Value = model.PROPERTY_IMAGES_ID;
            cmd.Parameters.Add("@PROPERTY_IMAGE_NAME", SqlDbType.VarChar).Value = model.PROPERTY_IMAGE_NAME;
            cmd.Parameters.Add("@PROPERTY_IMAGE_EXTENSION", SqlDbType.VarChar).Value = model.PROPERTY_IMAGE_EXTENSION;
            cmd.Parameters.Add("@PROPERTY_ID", SqlDbType.Int).Value = model.PROPERTY_ID;

            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Removes one image record by PROPERTY_IMAGES_ID. The name, extension and property id in
        /// the model are ignored.
        /// </summary>
        public void Delete_PROPERTY_IMAGES(PROPERTY_IMAGES_Model model)
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Delete_PROPERTY_IMAGES]";//whatever we are passing
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            cmd.Parameters.Add("@PROPERTY_IMAGES_ID", SqlDbType.Int).Value = model.PROPERTY_IMAGES_ID;//whatever parameters we are passing in stored procedure

            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Returns every image record for every property, with no filter. Get_Property_Details
        /// instead reads the images of a single property from its second result set.
        /// PROPERTY_IMAGES_ID and PROPERTY_ID must be non-NULL, or Convert.ToInt32 throws partway
        /// through the list.
        /// </summary>
        public List<PROPERTY_IMAGES_Model> Get_PROPERTY_IMAGES()
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Get_PROPERTY_IMAGES]";//whatever we are passing
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            da = new SqlDataAdapter();
            da.SelectCommand = cmd;

            DataTable dataTable = new DataTable();
            List<PROPERTY_IMAGES_Model> unpModel = new List<PROPERTY_IMAGES_Model>();

            try
            {
                con.Open();
                da.Fill(dataTable);

                if (dataTable.Rows.Count > 0)
                {
                    for (int a = 0; a < dataTable.Rows.Count; a++)
                    {
                        PROPERTY_IMAGES_Model Model = new PROPERTY_IMAGES_Model();

                        Model.PROPERTY_IMAGES_ID = Convert.ToInt32(dataTable.Rows[a]["PROPERTY_IMAGES_ID"]);
                        Model.PROPERTY_IMAGE_NAME = Convert.ToString(dataTable.Rows[a]["PROPERTY_IMAGE_NAME"]);
                        Model.PROPERTY_IMAGE_EXTENSION = Convert.ToString(dataTable.Rows[a]["PROPERTY_IMAGE_EXTENSION"]);
                        Model.PROPERTY_ID = Convert.ToInt32(dataTable.Rows[a]["PROPERTY_ID"]);

                        unpModel.Add(Model);
                    }
                }
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }

            return unpModel;
        }

        #endregion

        #region PROPERTIES

        /// <summary>
        /// Inserts a property and its image list in one procedure call. The property fields come
        /// from m.SelectEntity and the images from m.PropertyImages, so both must be set. A null
        /// PropertyImages throws in the foreach before any database work. An empty list still sends
        /// a table with the three columns and no rows.
        /// </summary>
        public void Add_PROPERTIES(PROPERTY_DETAILS_Model m)
        {

            // Column order matters. SQL Server matches a table-valued parameter's columns to the
            // user-defined table type by position, not by name, so these three must stay in the
            // type's order.
            DataTable dt = new DataTable();
            dt.Columns.Add("PROPERTY_IMAGE_NAME", typeof(string));
            dt.Columns.Add("PROPERTY_IMAGE_EXTENSION", typeof(string));
            dt.Columns.Add("PROPERTY_ID", typeof(int));

            foreach (PROPERTY_IMAGES_Model enti in m.PropertyImages)
            {
                // Values are added by position in the same name, extension, id order as the
                // columns above. Swapping two of them would store a name in the extension column.
                dt.Rows.Add(enti.PROPERTY_IMAGE_NAME, enti.PROPERTY_IMAGE_EXTENSION, enti.PROPERTY_ID);

            }

            // Read after the image table is built. If SelectEntity is null, the first parameter
            // assignment below throws a NullReferenceException before the connection opens.
            var model = m.SelectEntity;
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Add_PROPERTIES_Extended]";//whatever we are passing
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            cmd.Parameters.Add("@PROPERTY_NAME", SqlDbType.VarChar).Value = model.PROPERTY_NAME;
            cmd.Parameters.Add("@LONGITUDE", SqlDbType.VarChar).Value = model.LONGITUDE;
            cmd.Parameters.Add("@LATITUDE", SqlDbType.VarChar).Value = model.LATITUDE;
            cmd.Parameters.Add("@LU_RENTING_TYPE_ID", SqlDbType.Int).Value = model.LU_RENTING_TYPE_ID;
            cmd.Parameters.Add("@LU_PROPERTY_STATUS_ID", SqlDbType.Int).Value = model.LU_PROPERTY_STATUS_ID;
            // USER_ID is bound as text here, the same type Get_PROPERTIES reads it back as.
            cmd.Parameters.Add("@USER_ID", SqlDbType.VarChar).Value = model.USER_ID;
            cmd.Parameters.Add("@LU_PROPERTY_TYPE_ID", SqlDbType.Int).Value = model.LU_PROPERTY_TYPE_ID;
            // The insert passes the township by name. Update_PROPERTIES passes it by
            // LU_TOWNSHIPS_ID instead.
            cmd.Parameters.Add("@LU_TOWNSHIPS_NAME", SqlDbType.VarChar).Value = model.LU_TOWNSHIPS_NAME;
            cmd.Parameters.Add("@COMMENT", SqlDbType.VarChar).Value = model.COMMENT;
            // A Decimal parameter with no precision or scale set takes both from the value
            // assigned.
            cmd.Parameters.Add("@PROPOSED_RENTAL_PRICE", SqlDbType.Decimal).Value = model.PROPOSED_RENTAL_PRICE;
            cmd.Parameters.Add("@DEFAULT_IMAGE", SqlDbType.VarChar).Value = model.DEFAULT_IMAGE;
            cmd.Parameters.Add("@DEFAULT_IMAGE_EXTENSION", SqlDbType.VarChar).Value = model.DEFAULT_IMAGE_EXTENSION;
            // Structured makes the DataTable a table-valued parameter. The procedure has to
            // declare @PROPERTY_IMAGES as the matching read-only table type.
            cmd.Parameters.Add("@PROPERTY_IMAGES", SqlDbType.Structured).Value = dt;

            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Rewrites a property and resends its image table in one call. It takes the same
        /// PROPERTY_DETAILS_Model shape that Get_Property_Details returns, so a read, edit and
        /// write round trip can pass that object straight back. Unlike the insert, it also sends
        /// PROPERTY_ID, LU_TOWNSHIPS_ID and APPROVED_DATE. It sends the township id instead of the
        /// township name.
        /// </summary>
        public void Update_PROPERTIES(PROPERTY_DETAILS_Model m)
        {

            // Built exactly as in Add_PROPERTIES. If the table type gains or reorders a column,
            // both methods must change together.
            DataTable dt = new DataTable();
            dt.Columns.Add("PROPERTY_IMAGE_NAME", typeof(string));
            dt.Columns.Add("PROPERTY_IMAGE_EXTENSION", typeof(string));
            dt.Columns.Add("PROPERTY_ID", typeof(int));

            foreach (PROPERTY_IMAGES_Model enti in m.PropertyImages)
            {
                dt.Rows.Add(enti.PROPERTY_IMAGE_NAME, enti.PROPERTY_IMAGE_EXTENSION, enti.PROPERTY_ID);

            }

            var model = m.SelectEntity;
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Update_PROPERTIES]";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            // PROPERTY_ID selects the row to rewrite. A details object read for a missing property
            // carries whatever id its freshly constructed model holds.
            cmd.Parameters.Add("@PROPERTY_ID", SqlDbType.Int).Value = model.PROPERTY_ID;
            cmd.Parameters.Add("@PROPERTY_NAME", SqlDbType.VarChar).Value = model.PROPERTY_NAME;
            cmd.Parameters.Add("@LONGITUDE", SqlDbType.VarChar).Value = model.LONGITUDE;
            cmd.Parameters.Add("@LATITUDE", SqlDbType.VarChar).Value = model.LATITUDE;
            cmd.Parameters.Add("@LU_RENTING_TYPE_ID", SqlDbType.Int).Value = model.LU_RENTING_TYPE_ID;
            cmd.Parameters.Add("@LU_PROPERTY_STATUS_ID", SqlDbType.Int).Value = model.LU_PROPERTY_STATUS_ID;
            cmd.Parameters.Add("@USER_ID", SqlDbType.VarChar).Value = model.USER_ID;
            cmd.Parameters.Add("@LU_PROPERTY_TYPE_ID", SqlDbType.Int).Value = model.LU_PROPERTY_TYPE_ID;
            cmd.Parameters.Add("@LU_TOWNSHIPS_ID", SqlDbType.Int).Value = model.LU_TOWNSHIPS_ID;
            // APPROVED_DATE is nullable on the model: Get_Property_Details stores null when the
            // column is NULL.
            cmd.Parameters.Add("@APPROVED_DATE", SqlDbType.DateTime).Value = model.APPROVED_DATE;
            cmd.Parameters.Add("@COMMENT", SqlDbType.VarChar).Value = model.COMMENT;
            cmd.Parameters.Add("@PROPOSED_RENTAL_PRICE", SqlDbType.Decimal).Value = model.PROPOSED_RENTAL_PRICE;
            cmd.Parameters.Add("@DEFAULT_IMAGE", SqlDbType.VarChar).Value = model.DEFAULT_IMAGE;
            cmd.Parameters.Add("@DEFAULT_IMAGE_EXTENSION", SqlDbType.VarChar).Value = model.DEFAULT_IMAGE_EXTENSION;
            cmd.Parameters.Add("@PROPERTY_IMAGES", SqlDbType.Structured).Value = dt;

            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Deletes a property by PROPERTY_ID only. It takes a PROPERTIES_Model, not the details
        /// wrapper used by the insert and the update.
        /// </summary>
        public void Delete_PROPERTIES(PROPERTIES_Model model)
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Delete_PROPERTIES]";//whatever we are passing
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            cmd.Parameters.Add("@PROPERTY_ID", SqlDbType.Int).Value = model.PROPERTY_ID;//whatever parameters we are passing in stored procedure

            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Reads the property list, one model per row, with its lookup names, location chain,
        /// rating and image defaults. Each scalar column goes through the same guard: DBNull
        /// becomes 0 for numbers and an empty string for text, otherwise the value is converted.
        /// For example, a row with a NULL LU_CITY_ID and a PROPOSED_RENTAL_PRICE of 750.00 gives
        /// LU_CITY_ID 0 and PROPOSED_RENTAL_PRICE 750.00m.
        /// </summary>
        public List<PROPERTIES_Model> Get_PROPERTIES(List<AdvanceSearchParameters> searchParameters)
        {
            List<PROPERTIES_Model> unpModel = new List<PROPERTIES_Model>();

            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Get_PROPERTIES_App]";//whatever we are passing
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            da = new SqlDataAdapter();
            da.SelectCommand = cmd;

            DataTable dataTable = new DataTable();

            try
            {
                con.Open();
                da.Fill(dataTable);

                if (dataTable.Rows.Count > 0)
                {
                    for (int a = 0; a < dataTable.Rows.Count; a++)
                    {
                        PROPERTIES_Model Model = new PROPERTIES_Model();
                        // The row is cached once and reused for every column below, so it is
                        // indexed only once per model.
                        DataRow dataRow = dataTable.Rows[a];
                        // A NULL id and a stored 0 both come out as 0, which is also the id the
                        // lookup placeholders use.
                        Model.PROPERTY_ID = (DBNull.Value.Equals(dataRow["PROPERTY_ID"])) ? 0 : Convert.ToInt32(dataRow["PROPERTY_ID"]);
                        Model.PROPERTY_NAME = (DBNull.Value.Equals(dataRow["PROPERTY_NAME"])) ? "" : Convert.ToString(dataRow["PROPERTY_NAME"]);
                        Model.LONGITUDE = (DBNull.Value.Equals(dataRow["LONGITUDE"])) ? "" : Convert.ToString(dataRow["LONGITUDE"]);
                        Model.LATITUDE = (DBNull.Value.Equals(dataRow["LATITUDE"])) ? "" : Convert.ToString(dataRow["LATITUDE"]);
                        Model.LU_RENTING_TYPE_ID = (DBNull.Value.Equals(dataRow["LU_RENTING_TYPE_ID"])) ? 0 : Convert.ToInt32(dataRow["LU_RENTING_TYPE_ID"]);
                        Model.LU_RENTING_TYPE = (DBNull.Value.Equals(dataRow["LU_RENTING_TYPE"])) ? "" : Convert.ToString(dataRow["LU_RENTING_TYPE"]);
                        Model.LU_PROPERTY_STATUS_ID = (DBNull.Value.Equals(dataRow["LU_PROPERTY_STATUS_ID"])) ? 0 : Convert.ToInt32(dataRow["LU_PROPERTY_STATUS_ID"]);
                        Model.LU_PROPERTY_STATUS = (DBNull.Value.Equals(dataRow["LU_PROPERTY_STATUS"])) ? "" : Convert.ToString(dataRow["LU_PROPERTY_STATUS"]);
                        Model.LU_PROPERTY_TYPE_ID = (DBNull.Value.Equals(dataRow["LU_PROPERTY_TYPE_ID"])) ? 0 : Convert.ToInt32(dataRow["LU_PROPERTY_TYPE_ID"]);
                        Model.LU_PROPERTY_TYPE = (DBNull.Value.Equals(dataRow["LU_PROPERTY_TYPE"])) ? "" : Convert.ToString(dataRow["LU_PROPERTY_TYPE"]);
                        Model.LU_TOWNSHIPS_ID = (DBNull.Value.Equals(dataRow["LU_TOWNSHIPS_ID"])) ? 0 : Convert.ToInt32(dataRow["LU_TOWNSHIPS_ID"]);
                        Model.LU_TOWNSHIPS_NAME = (DBNull.Value.Equals(dataRow["LU_TOWNSHIPS_NAME"])) ? "" : Convert.ToString(dataRow["LU_TOWNSHIPS_NAME"]);
                        Model.LU_PROVINCE_ID = (DBNull.Value.Equals(dataRow["LU_PROVINCE_ID"])) ? 0 : Convert.ToInt32(dataRow["LU_PROVINCE_ID"]);
                        Model.LU_PROVINCE_NAME = (DBNull.Value.Equals(dataRow["LU_PROVINCE_NAME"])) ? "" : Convert.ToString(dataRow["LU_PROVINCE_NAME"]);
                        Model.LU_COUNTRY_ID = (DBNull.Value.Equals(dataRow["LU_COUNTRY_ID"])) ? 0 : Convert.ToInt32(dataRow["LU_COUNTRY_ID"]);
                        Model.LU_COUNTRY_NAME = (DBNull.Value.Equals(dataRow["LU_COUNTRY_NAME"])) ? "" : Convert.ToString(dataRow["LU_COUNTRY_NAME"]);
                        Model.LU_CITY_ID = (DBNull.Value.Equals(dataRow["LU_CITY_ID"])) ? 0 : Convert.ToInt32(dataRow["LU_CITY_ID"]);
                        Model.LU_CITY_NAME = (DBNull.Value.Equals(dataRow["LU_CITY_NAME"])) ? "" : Convert.ToString(dataRow["LU_CITY_NAME"]);
                        Model.COMMENT = (DBNull.Value.Equals(dataRow["COMMENT"])) ? "" : Convert.ToString(dataRow["COMMENT"]);
                        // Convert.ToDecimal keeps the stored scale, so 750.50 stays 750.50, and
                        // NULL becomes 0.
                        Model.PROPOSED_RENTAL_PRICE = (DBNull.Value.Equals(dataRow["PROPOSED_RENTAL_PRICE"])) ? 0 : Convert.ToDecimal(dataRow["PROPOSED_RENTAL_PRICE"]);

                        // If RATING comes back as a fractional number, Convert.ToInt32 rounds to
                        // the nearest integer, with halves going to the even neighbour: 3.5 gives
                        // 4, and 4.5 also gives 4.
                        Model.RATING = (DBNull.Value.Equals(dataRow["RATING"])) ? 0 : Convert.ToInt32(dataRow["RATING"]);

                        // These four columns are set only when they are non-NULL. On NULL they
                        // keep the model's own defaults instead of the empty string or 0 used
                        // above. Get_Property_Details maps the same columns to empty strings and a
                        // null date instead.
                        if (dataRow["DEFAULT_IMAGE"] != DBNull.Value)
                        {
                            Model.DEFAULT_IMAGE = Convert.ToString(dataRow["DEFAULT_IMAGE"]);
                        }
                        if (dataRow["DEFAULT_IMAGE_EXTENSION"] != DBNull.Value)
                        {
                            Model.DEFAULT_IMAGE_EXTENSION = Convert.ToString(dataRow["DEFAULT_IMAGE_EXTENSION"]);
                        }
                        if (dataRow["APPROVED_DATE"] != DBNull.Value)
                        {
                            Model.APPROVED_DATE = Convert.ToDateTime(dataRow["APPROVED_DATE"]);
                        }

                        if (dataRow["USER_ID"] != DBNull.Value)
                        {
                            Model.USER_ID = Convert.ToString(dataRow["USER_ID"]);
                        }
                        unpModel.Add(Model);
                    }
                }
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }

            return unpModel;
        }

        /// <summary>
        /// Fetches one property and its images from a procedure that returns two result sets. The
        /// first row of the first set fills the property, and every row of the second set becomes
        /// an image. Fill on a DataSet creates one table per result set, in order: Tables[0], then
        /// Tables[1]. The returned wrapper always carries a model and a list, never null. If the
        /// first set is empty, the model keeps a freshly constructed instance's values.
        /// </summary>
        public PROPERTY_DETAILS_Model Get_Property_Details(int PROPERTY_ID)
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Get_Property_Details]";//whatever we are passing
            cmd.CommandType = CommandType.StoredProcedure;
            // AddWithValue infers the parameter type from the int argument. That gives an Int
            // parameter, the same as the explicit Add calls elsewhere.
            cmd.Parameters.AddWithValue("@Property_ID", PROPERTY_ID);
            cmd.Connection = con;

            da = new SqlDataAdapter();
            da.SelectCommand = cmd;

            DataSet dataSet = new DataSet();
            PROPERTIES_Model Model = new PROPERTIES_Model();
            List<PROPERTY_IMAGES_Model> unpModel = new List<PROPERTY_IMAGES_Model>();

            try
            {
                con.Open();
                da.Fill(dataSet);

                // Only the first row of the first set is read. Any further rows in that set are
                // ignored.
                if (dataSet != null &&
                    dataSet.Tables.Count > 0 &&
                    dataSet.Tables[0] != null &&
                    dataSet.Tables[0].Rows.Count > 0)
                {
                    DataRow dataRow = dataSet.Tables[0].Rows[0];

                    Model.PROPERTY_ID = (DBNull.Value.Equals(dataRow["PROPERTY_ID"])) ? 0 : Convert.ToInt32(dataRow["PROPERTY_ID"]);
                    Model.PROPERTY_NAME = (DBNull.Value.Equals(dataRow["PROPERTY_NAME"])) ? "" : Convert.ToString(dataRow["PROPERTY_NAME"]);
                    Model.LONGITUDE = (DBNull.Value.Equals(dataRow["LONGITUDE"])) ? "" : Convert.ToString(dataRow["LONGITUDE"]);
                    Model.LATITUDE = (DBNull.Value.Equals(dataRow["LATITUDE"])) ? "" : Convert.ToString(dataRow["LATITUDE"]);
                    Model.LU_RENTING_TYPE_ID = (DBNull.Value.Equals(dataRow["LU_RENTING_TYPE_ID"])) ? 0 : Convert.ToInt32(dataRow["LU_RENTING_TYPE_ID"]);
                    Model.LU_RENTING_TYPE = (DBNull.Value.Equals(dataRow["LU_RENTING_TYPE"])) ? "" : Convert.ToString(dataRow["LU_RENTING_TYPE"]);
                    Model.LU_PROPERTY_STATUS_ID = (DBNull.Value.Equals(dataRow["LU_PROPERTY_STATUS_ID"])) ? 0 : Convert.ToInt32(dataRow["LU_PROPERTY_STATUS_ID"]);
                    Model.LU_PROPERTY_STATUS = (DBNull.Value.Equals(dataRow["LU_PROPERTY_STATUS"])) ? "" : Convert.ToString(dataRow["LU_PROPERTY_STATUS"]);
                    Model.LU_PROPERTY_TYPE_ID = (DBNull.Value.Equals(dataRow["LU_PROPERTY_TYPE_ID"])) ? 0 : Convert.ToInt32(dataRow["LU_PROPERTY_TYPE_ID"]);
                    Model.LU_PROPERTY_TYPE = (DBNull.Value.Equals(dataRow["LU_PROPERTY_TYPE"])) ? "" : Convert.ToString(dataRow["LU_PROPERTY_TYPE"]);
                    Model.LU_TOWNSHIPS_ID = (DBNull.Value.Equals(dataRow["LU_TOWNSHIPS_ID"])) ? 0 : Convert.ToInt32(dataRow["LU_TOWNSHIPS_ID"]);
                    Model.LU_TOWNSHIPS_NAME = (DBNull.Value.Equals(dataRow["LU_TOWNSHIPS_NAME"])) ? "" : Convert.ToString(dataRow["LU_TOWNSHIPS_NAME"]);
                    Model.LU_PROVINCE_ID = (DBNull.Value.Equals(dataRow["LU_PROVINCE_ID"])) ? 0 : Convert.ToInt32(dataRow["LU_PROVINCE_ID"]);
                    Model.LU_PROVINCE_NAME = (DBNull.Value.Equals(dataRow["LU_PROVINCE_NAME"])) ? "" : Convert.ToString(dataRow["LU_PROVINCE_NAME"]);
                    Model.LU_COUNTRY_ID = (DBNull.Value.Equals(dataRow["LU_COUNTRY_ID"])) ? 0 : Convert.ToInt32(dataRow["LU_COUNTRY_ID"]);
                    Model.LU_COUNTRY_NAME = (DBNull.Value.Equals(dataRow["LU_COUNTRY_NAME"])) ? "" : Convert.ToString(dataRow["LU_COUNTRY_NAME"]);
                    Model.LU_CITY_ID = (DBNull.Value.Equals(dataRow["LU_CITY_ID"])) ? 0 : Convert.ToInt32(dataRow["LU_CITY_ID"]);
                    Model.LU_CITY_NAME = (DBNull.Value.Equals(dataRow["LU_CITY_NAME"])) ? "" : Convert.ToString(dataRow["LU_CITY_NAME"]);
                    Model.COMMENT = (DBNull.Value.Equals(dataRow["COMMENT"])) ? "" : Convert.ToString(dataRow["COMMENT"]);
                    Model.PROPOSED_RENTAL_PRICE = (DBNull.Value.Equals(dataRow["PROPOSED_RENTAL_PRICE"])) ? 0 : Convert.ToDecimal(dataRow["PROPOSED_RENTAL_PRICE"]);
                    Model.DEFAULT_IMAGE = (DBNull.Value.Equals(dataRow["DEFAULT_IMAGE"])) ? "" : Convert.ToString(dataRow["DEFAULT_IMAGE"]);
                    Model.DEFAULT_IMAGE_EXTENSION = (DBNull.Value.Equals(dataRow["DEFAULT_IMAGE_EXTENSION"])) ? "" : Convert.ToString(dataRow["DEFAULT_IMAGE_EXTENSION"]);
                    // Unlike the other fields, this one keeps NULL as a real null, so a missing
                    // date stays null instead of turning into a default date.
                    Model.APPROVED_DATE = (!DBNull.Value.Equals(dataRow["APPROVED_DATE"])) ? Convert.ToDateTime(dataRow["APPROVED_DATE"]) : (DateTime?)null;
                    Model.USER_ID = (DBNull.Value.Equals(dataRow["USER_ID"])) ? "" : Convert.ToString(dataRow["USER_ID"]);
                }

                // The image set is read independently of the property set, so images are still
                // returned when the property row is missing.
                if (dataSet.Tables[1] != null && dataSet.Tables[1].Rows.Count > 0)
                {
                    for (int a = 0; a < dataSet.Tables[1].Rows.Count; a++)
                    {
                        PROPERTY_IMAGES_Model PROPERTY_IMAGES_Model = new PROPERTY_IMAGES_Model();

                        DataRow dataRow = dataSet.Tables[1].Rows[a];

                        PROPERTY_IMAGES_Model.PROPERTY_IMAGES_ID = (DBNull.Value.Equals(dataRow["PROPERTY_IMAGES_ID"])) ? 0 : Convert.ToInt32(dataRow["PROPERTY_IMAGES_ID"]);
                        PROPERTY_IMAGES_Model.PROPERTY_IMAGE_NAME = (DBNull.Value.Equals(dataRow["PROPERTY_IMAGE_NAME"])) ? "" : Convert.ToString(dataRow["PROPERTY_IMAGE_NAME"]);
                        PROPERTY_IMAGES_Model.PROPERTY_IMAGE_EXTENSION = (DBNull.Value.Equals(dataRow["PROPERTY_IMAGE_EXTENSION"])) ? "" : Convert.ToString(dataRow["PROPERTY_IMAGE_EXTENSION"]);
                        PROPERTY_IMAGES_Model.PROPERTY_ID = (DBNull.Value.Equals(dataRow["PROPERTY_ID"])) ? 0 : Convert.ToInt32(dataRow["PROPERTY_ID"]);

                        unpModel.Add(PROPERTY_IMAGES_Model);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                con.Close();
            }

            // The wrapper is assembled after the connection has closed. It has the same shape that
            // Add_PROPERTIES and Update_PROPERTIES accept.
            PROPERTY_DETAILS_Model m = new PROPERTY_DETAILS_Model();
            m.SelectEntity = Model;
            m.PropertyImages = unpModel;
            return m;
        }
        #endregion

        #region LU_COUNTRY

        /// <summary>
        /// Inserts a country from its description only; the new id is not returned.
        /// </summary>
        public void Add_LU_COUNTRY(LU_COUNTRY_Model model)
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Add_LU_COUNTRY]";//whatever we are passing
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            cmd.Parameters.Add("@DESCRIPTION", SqlDbType.VarChar).Value = model.DESCRIPTION;

            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Renames the country given by LU_COUNTRY_ID. A missing id raises no error here.
        /// </summary>
        public void Update_LU_COUNTRY(LU_COUNTRY_Model model)
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Update_LU_COUNTRY]";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            cmd.Parameters.Add("@LU_COUNTRY_ID", SqlDbType.Int).Value = model.LU_COUNTRY_ID;
            cmd.Parameters.Add("@DESCRIPTION", SqlDbType.VarChar).Value = model.DESCRIPTION;

            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Deletes a country by id. Any refusal from the database, for example while provinces
        /// still refer to the country, arrives as the rethrown SqlException.
        /// </summary>
        public void Delete_LU_COUNTRY(LU_COUNTRY_Model model)
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Delete_LU_COUNTRY]";//whatever we are passing
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            cmd.Parameters.Add("@LU_COUNTRY_ID", SqlDbType.Int).Value = model.LU_COUNTRY_ID;//whatever parameters we are passing in stored procedure

            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Returns the countries behind a leading placeholder entry with id 0 for a first-choice
        /// prompt. The placeholder is added before the query runs. The list therefore always has at
        /// least one element, the real rows start at index 1, and an empty table returns just the
        /// placeholder. Code looking for the first real country must skip index 0.
        /// </summary>
        public List<LU_COUNTRY_Model> Get_LU_COUNTRY()
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Get_LU_COUNTRY]";//whatever we are passing
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            da = new SqlDataAdapter();
            da.SelectCommand = cmd;

            DataTable dataTable = new DataTable();
            List<LU_COUNTRY_Model> unpModel = new List<LU_COUNTRY_Model>();
            // Id 0 marks "nothing chosen". A real row whose id is 0 could not be told apart from
            // the placeholder.
            unpModel.Add(new LU_COUNTRY_Model() { LU_COUNTRY_ID = 0, DESCRIPTION = "Select Country..." });

            try
            {
                con.Open();
                da.Fill(dataTable);

                if (dataTable.Rows.Count > 0)
                {
                    for (int a = 0; a < dataTable.Rows.Count; a++)
                    {
                        LU_COUNTRY_Model Model = new LU_COUNTRY_Model();

                        Model.LU_COUNTRY_ID = Convert.ToInt32(dataTable.Rows[a]["LU_COUNTRY_ID"]);
                        Model.DESCRIPTION = Convert.ToString(dataTable.Rows[a]["DESCRIPTION"]);

                        unpModel.Add(Model);
                    }
                }
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }

            return unpModel;
        }
        #endregion
        #region LU_PROVINCE

        /// <summary>
        /// Inserts a province from its description only. No country id is sent, even though
        /// Get_LU_PROVINCE reads provinces per country.
        /// </summary>
        public void Add_LU_PROVINCE(LU_PROVINCE_Model model)
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Add_LU_PROVINCE]";//whatever we are passing
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            cmd.Parameters.Add("@DESCRIPTION", SqlDbType.VarChar).Value = model.DESCRIPTION;

            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Renames the province given by LU_PROVINCE_ID.
        /// </summary>
        public void Update_LU_PROVINCE(LU_PROVINCE_Model model)
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Update_LU_PROVINCE]";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            cmd.Parameters.Add("@LU_PROVINCE_ID", SqlDbType.Int).Value = model.LU_PROVINCE_ID;
            cmd.Parameters.Add("@DESCRIPTION", SqlDbType.VarChar).Value = model.DESCRIPTION;

            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Deletes a province by id; the description is ignored.
        /// </summary>
        public void Delete_LU_PROVINCE(LU_PROVINCE_Model model)
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Delete_LU_PROVINCE]";//whatever we are passing
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            cmd.Parameters.Add("@LU_PROVINCE_ID", SqlDbType.Int).Value = model.LU_PROVINCE_ID;//whatever parameters we are passing in stored procedure

            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Lists one country's provinces behind the id-0 placeholder. It chains with Get_LU_COUNTRY
        /// and Get_LU_CITY: the id picked from one list is the filter for the next. Passing 0, the
        /// placeholder's own id, is sent to the procedure like any other value.
        /// </summary>
        public List<LU_PROVINCE_Model> Get_LU_PROVINCE(int LU_COUNTRY_ID)
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Get_LU_PROVINCE]";//whatever we are passing
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@LU_COUNTRY_ID", SqlDbType.Int).Value = LU_COUNTRY_ID;
            cmd.Connection = con;

            da = new SqlDataAdapter();
            da.SelectCommand = cmd;

            DataTable dataTable = new DataTable();
            List<LU_PROVINCE_Model> unpModel = new List<LU_PROVINCE_Model>();
            unpModel.Add(new LU_PROVINCE_Model() { LU_PROVINCE_ID = 0, DESCRIPTION = "Select Province..." });

            try
            {
                con.Open();
                da.Fill(dataTable);

                if (dataTable.Rows.Count > 0)
                {
                    for (int a = 0; a < dataTable.Rows.Count; a++)
                    {
                        LU_PROVINCE_Model Model = new LU_PROVINCE_Model();

                        Model.LU_PROVINCE_ID = Convert.ToInt32(dataTable.Rows[a]["LU_PROVINCE_ID"]);
                        Model.DESCRIPTION = Convert.ToString(dataTable.Rows[a]["DESCRIPTION"]);

                        unpModel.Add(Model);
                    }
                }
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }

            return unpModel;
        }

        /// <summary>
        /// Looks up provinces by a text fragment instead of an id and returns them behind the same
        /// placeholder. The fragment goes as VarChar, so any matching rules are left to the
        /// procedure.
        /// </summary>
        public List<LU_PROVINCE_Model> Get_LU_PROVINCE_Fuzzy(string PROVINCE)
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Get_LU_PROVINCE_Fuzzy]";//whatever we are passing
            cmd.CommandType = CommandType.StoredProcedure;
            // The country id sent is always 1; the method has no country argument to pass through.
            cmd.Parameters.Add("@LU_COUNTRY_ID", SqlDbType.Int).Value = 1;
            cmd.Parameters.Add("@PROVINCE", SqlDbType.VarChar).Value = PROVINCE;
            cmd.Connection = con;

            da = new SqlDataAdapter();
            da.SelectCommand = cmd;

            DataTable dataTable = new DataTable();
            List<LU_PROVINCE_Model> unpModel = new List<LU_PROVINCE_Model>();
            unpModel.Add(new LU_PROVINCE_Model() { LU_PROVINCE_ID = 0, DESCRIPTION = "Select Province..." });

            try
            {
                con.Open();
                da.Fill(dataTable);

                if (dataTable.Rows.Count > 0)
                {
                    for (int a = 0; a < dataTable.Rows.Count; a++)
                    {
                        LU_PROVINCE_Model Model = new LU_PROVINCE_Model();

                        Model.LU_PROVINCE_ID = Convert.ToInt32(dataTable.Rows[a]["LU_PROVINCE_ID"]);
                        Model.DESCRIPTION = Convert.ToString(dataTable.Rows[a]["DESCRIPTION"]);

                        unpModel.Add(Model);
                    }
                }
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }

            return unpModel;
        }

        #endregion
        #region LU_CITY

        /// <summary>
        /// Inserts a city from its description only. No province id is sent, even though
        /// Get_LU_CITY filters cities by province.
        /// </summary>
        public void Add_LU_CITY(LU_CITY_Model model)
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Add_LU_CITY]";//whatever we are passing
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            cmd.Parameters.Add("@DESCRIPTION", SqlDbType.VarChar).Value = model.DESCRIPTION;

            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Renames the city given by LU_CITY_ID.
        /// </summary>
        public void Update_LU_CITY(LU_CITY_Model model)
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Update_LU_CITY]";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            cmd.Parameters.Add("@LU_CITY_ID", SqlDbType.Int).Value = model.LU_CITY_ID;
            cmd.Parameters.Add("@DESCRIPTION", SqlDbType.VarChar).Value = model.DESCRIPTION;

            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Deletes a city by id; the description is ignored.
        /// </summary>
        public void Delete_LU_CITY(LU_CITY_Model model)
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Delete_LU_CITY]";//whatever we are passing
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            cmd.Parameters.Add("@LU_CITY_ID", SqlDbType.Int).Value = model.LU_CITY_ID;//whatever parameters we are passing in stored procedure

            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Lists one province's cities behind a "Select City..." placeholder with id 0. An empty
        /// result still returns that single entry.
        /// </summary>
        public List<LU_CITY_Model> Get_LU_CITY(int LU_PROVINCE_ID)
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Get_LU_CITY]";//whatever we are passing
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@LU_PROVINCE_ID", SqlDbType.Int).Value = LU_PROVINCE_ID;
            cmd.Connection = con;

            da = new SqlDataAdapter();
            da.SelectCommand = cmd;

            DataTable dataTable = new DataTable();
            List<LU_CITY_Model> unpModel = new List<LU_CITY_Model>();
            unpModel.Add(new LU_CITY_Model() { LU_CITY_ID = 0, DESCRIPTION = "Select City..." });

            try
            {
                con.Open();
                da.Fill(dataTable);

                if (dataTable.Rows.Count > 0)
                {
                    for (int a = 0; a < dataTable.Rows.Count; a++)
                    {
                        LU_CITY_Model Model = new LU_CITY_Model();

                        Model.LU_CITY_ID = Convert.ToInt32(dataTable.Rows[a]["LU_CITY_ID"]);
                        Model.DESCRIPTION = Convert.ToString(dataTable.Rows[a]["DESCRIPTION"]);

                        unpModel.Add(Model);
                    }
                }
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }

            return unpModel;
        }
        /// <summary>
        /// Matches cities by a name fragment. No province or country filter is sent, and the
        /// placeholder comes first as in Get_LU_CITY.
        /// </summary>
        public List<LU_CITY_Model> Get_LU_CITY_Fuzzy(string CITY)
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Get_LU_CITY_Fuzzy]";//whatever we are passing
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@CITY", SqlDbType.VarChar).Value = CITY;
            cmd.Connection = con;

            da = new SqlDataAdapter();
            da.SelectCommand = cmd;

            DataTable dataTable = new DataTable();
            List<LU_CITY_Model> unpModel = new List<LU_CITY_Model>();
            unpModel.Add(new LU_CITY_Model() { LU_CITY_ID = 0, DESCRIPTION = "Select City..." });

            try
            {
                con.Open();
                da.Fill(dataTable);

                if (dataTable.Rows.Count > 0)
                {
                    for (int a = 0; a < dataTable.Rows.Count; a++)
                    {
                        LU_CITY_Model Model = new LU_CITY_Model();

                        Model.LU_CITY_ID = Convert.ToInt32(dataTable.Rows[a]["LU_CITY_ID"]);
                        Model.DESCRIPTION = Convert.ToString(dataTable.Rows[a]["DESCRIPTION"]);

                        unpModel.Add(Model);
                    }
                }
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }

            return unpModel;
        }
        #endregion
        #region LU_TOWNSHIPS

        /// <summary>
        /// Townships are the only lookup whose insert and update carry a parent id, LU_CITY_ID,
        /// next to the description.
        /// </summary>
        public void Add_LU_TOWNSHIPS(LU_TOWNSHIPS_Model model)
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Add_LU_TOWNSHIPS]";//whatever we are passing
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            cmd.Parameters.Add("@DESCRIPTION", SqlDbType.VarChar).Value = model.DESCRIPTION;
            cmd.Parameters.Add("@LU_CITY_ID", SqlDbType.Int).Value = model.LU_CITY_ID;

            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Sends the township id, the new description and the city id together, so a township can
        /// move to a different city in the same call.
        /// </summary>
        public void Update_LU_TOWNSHIPS(LU_TOWNSHIPS_Model model)
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Update_LU_TOWNSHIPS]";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            cmd.Parameters.Add("@LU_TOWNSHIPS_ID", SqlDbType.Int).Value = model.LU_TOWNSHIPS_ID;
            cmd.Parameters.Add("@DESCRIPTION", SqlDbType.VarChar).Value = model.DESCRIPTION;
            cmd.Parameters.Add("@LU_CITY_ID", SqlDbType.Int).Value = model.LU_CITY_ID;

            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Deletes a township by id; the description and city id are ignored.
        /// </summary>
        public void Delete_LU_TOWNSHIPS(LU_TOWNSHIPS_Model model)
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Delete_LU_TOWNSHIPS]";//whatever we are passing
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            cmd.Parameters.Add("@LU_TOWNSHIPS_ID", SqlDbType.Int).Value = model.LU_TOWNSHIPS_ID;//whatever parameters we are passing in stored procedure

            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Lists one city's townships behind the placeholder. Each real row also carries
        /// LU_CITY_ID, while the placeholder leaves that field at the model default. A NULL
        /// LU_CITY_ID in any row makes Convert.ToInt32 throw.
        /// </summary>
        public List<LU_TOWNSHIPS_Model> Get_LU_TOWNSHIPS(int LU_CITY_ID)
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Get_LU_TOWNSHIPS]";//whatever we are passing
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@LU_CITY_ID", SqlDbType.Int).Value = LU_CITY_ID;
            cmd.Connection = con;

            da = new SqlDataAdapter();
            da.SelectCommand = cmd;

            DataTable dataTable = new DataTable();
            List<LU_TOWNSHIPS_Model> unpModel = new List<LU_TOWNSHIPS_Model>();
            unpModel.Add(new LU_TOWNSHIPS_Model() { LU_TOWNSHIPS_ID = 0, DESCRIPTION = "Select Township..." });

            try
            {
                con.Open();
                da.Fill(dataTable);

                if (dataTable.Rows.Count > 0)
                {
                    for (int a = 0; a < dataTable.Rows.Count; a++)
                    {
                        LU_TOWNSHIPS_Model Model = new LU_TOWNSHIPS_Model();

                        Model.LU_TOWNSHIPS_ID = Convert.ToInt32(dataTable.Rows[a]["LU_TOWNSHIPS_ID"]);
                        Model.DESCRIPTION = Convert.ToString(dataTable.Rows[a]["DESCRIPTION"]);
                        Model.LU_CITY_ID = Convert.ToInt32(dataTable.Rows[a]["LU_CITY_ID"]);

                        unpModel.Add(Model);
                    }
                }
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }
            return unpModel;
        }
        /// <summary>
        /// Matches townships by a name fragment across all cities and reads the same three columns
        /// as Get_LU_TOWNSHIPS.
        /// </summary>
        public List<LU_TOWNSHIPS_Model> Get_LU_TOWNSHIPS_Fuzzy(string TOWNSHIP)
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Get_LU_TOWNSHIPS_Fuzzy]";//whatever we are passing
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@TOWNSHIP", SqlDbType.VarChar).Value = TOWNSHIP;
            cmd.Connection = con;

            da = new SqlDataAdapter();
            da.SelectCommand = cmd;

            DataTable dataTable = new DataTable();
            List<LU_TOWNSHIPS_Model> unpModel = new List<LU_TOWNSHIPS_Model>();
            unpModel.Add(new LU_TOWNSHIPS_Model() { LU_TOWNSHIPS_ID = 0, DESCRIPTION = "Select Township..." });

            try
            {
                con.Open();
                da.Fill(dataTable);

                if (dataTable.Rows.Count > 0)
                {
                    for (int a = 0; a < dataTable.Rows.Count; a++)
                    {
                        LU_TOWNSHIPS_Model Model = new LU_TOWNSHIPS_Model();

                        Model.LU_TOWNSHIPS_ID = Convert.ToInt32(dataTable.Rows[a]["LU_TOWNSHIPS_ID"]);
                        Model.DESCRIPTION = Convert.ToString(dataTable.Rows[a]["DESCRIPTION"]);
                        Model.LU_CITY_ID = Convert.ToInt32(dataTable.Rows[a]["LU_CITY_ID"]);

                        unpModel.Add(Model);
                    }
                }
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }
            return unpModel;
        }
        #endregion

        #region LU_RENTING_TYPE

        /// <summary>
        /// Inserts a renting type from its description only.
        /// </summary>
        public void Add_LU_RENTING_TYPE(LU_RENTING_TYPE_Model model)
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Add_LU_RENTING_TYPE]";//whatever we are passing
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            cmd.Parameters.Add("@DESCRIPTION", SqlDbType.VarChar).Value = model.DESCRIPTION;

            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Renames the renting type given by LU_RENTING_TYPE_ID.
        /// </summary>
        public void Update_LU_RENTING_TYPE(LU_RENTING_TYPE_Model model)
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Update_LU_RENTING_TYPE]";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            cmd.Parameters.Add("@LU_RENTING_TYPE_ID", SqlDbType.Int).Value = model.LU_RENTING_TYPE_ID;
            cmd.Parameters.Add("@DESCRIPTION", SqlDbType.VarChar).Value = model.DESCRIPTION;

            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Deletes a renting type by id.
        /// </summary>
        public void Delete_LU_RENTING_TYPE(LU_RENTING_TYPE_Model model)
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Delete_LU_RENTING_TYPE]";//whatever we are passing
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            cmd.Parameters.Add("@LU_RENTING_TYPE_ID", SqlDbType.Int).Value = model.LU_RENTING_TYPE_ID;//whatever parameters we are passing in stored procedure

            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Returns the properties for one user id as pairs of name and id only; every other field
        /// stays at the model default. PROPERTY_NAME uses the value's own ToString, which gives an
        /// empty string for a NULL column. A NULL PROPERTY_ID makes Convert.ToInt32 throw.
        /// </summary>
        public List<PROPERTIES_Model> Get_USER_PROPERTIES(string USER_ID)
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "dbo.spx_GetProperties";//whatever we are passing
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@USER_ID", SqlDbType.VarChar).Value = USER_ID;//whatever we are passing
            cmd.Connection = con;

            da = new SqlDataAdapter();
            da.SelectCommand = cmd;

            DataTable dataTable = new DataTable();
            List<PROPERTIES_Model> unpModel = new List<PROPERTIES_Model>();

            try
            {
                con.Open();
                da.Fill(dataTable);

                if (dataTable.Rows.Count > 0)
                {
                    for (int a = 0; a < dataTable.Rows.Count; a++)
                    {
                        PROPERTIES_Model Model = new PROPERTIES_Model();

                        Model.PROPERTY_NAME = dataTable.Rows[a]["PROPERTY_NAME"].ToString();
                        Model.PROPERTY_ID = Convert.ToInt32(dataTable.Rows[a]["PROPERTY_ID"]);

                        unpModel.Add(Model);
                    }
                }
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }

            return unpModel;
        }

        /// <summary>
        /// Returns the renting types behind a "Select Renting Type..." placeholder with id 0. It
        /// follows the same rules as the location lookups: at least one element, with real rows
        /// from index 1.
        /// </summary>
        public List<LU_RENTING_TYPE_Model> Get_LU_RENTING_TYPE()
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Get_LU_RENTING_TYPE]";//whatever we are passing
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            da = new SqlDataAdapter();
            da.SelectCommand = cmd;

            DataTable dataTable = new DataTable();
            List<LU_RENTING_TYPE_Model> unpModel = new List<LU_RENTING_TYPE_Model>();
            unpModel.Add(new LU_RENTING_TYPE_Model() { LU_RENTING_TYPE_ID = 0, DESCRIPTION = "Select Renting Type..." });

            try
            {
                con.Open();
                da.Fill(dataTable);

                if (dataTable.Rows.Count > 0)
                {
                    for (int a = 0; a < dataTable.Rows.Count; a++)
                    {
                        LU_RENTING_TYPE_Model Model = new LU_RENTING_TYPE_Model();

                        Model.LU_RENTING_TYPE_ID = Convert.ToInt32(dataTable.Rows[a]["LU_RENTING_TYPE_ID"]);
                        Model.DESCRIPTION = Convert.ToString(dataTable.Rows[a]["DESCRIPTION"]);

                        unpModel.Add(Model);
                    }
                }
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }

            return unpModel;
        }

        #endregion
        #region LU_PROPERTY_TYPE

        /// <summary>
        /// Inserts a property type from its description only.
        /// </summary>
        public void Add_LU_PROPERTY_TYPE(LU_PROPERTY_TYPE_Model model)
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Add_LU_PROPERTY_TYPE]";//whatever we are passing
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            cmd.Parameters.Add("@DESCRIPTION", SqlDbType.VarChar).Value = model.DESCRIPTION;

            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Renames the property type given by LU_PROPERTY_TYPE_ID.
        /// </summary>
        public void Update_LU_PROPERTY_TYPE(LU_PROPERTY_TYPE_Model model)
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Update_LU_PROPERTY_TYPE]";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            cmd.Parameters.Add("@LU_PROPERTY_TYPE_ID", SqlDbType.Int).Value = model.LU_PROPERTY_TYPE_ID;
            cmd.Parameters.Add("@DESCRIPTION", SqlDbType.VarChar).Value = model.DESCRIPTION;

            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Deletes a property type by id.
        /// </summary>
        public void Delete_LU_PROPERTY_TYPE(LU_PROPERTY_TYPE_Model model)
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Delete_LU_PROPERTY_TYPE]";//whatever we are passing
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            cmd.Parameters.Add("@LU_PROPERTY_TYPE_ID", SqlDbType.Int).Value = model.LU_PROPERTY_TYPE_ID;//whatever parameters we are passing in stored procedure

            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Returns the property types behind a placeholder with id 0, which is first in the list
        /// even when the table is empty.
        /// </summary>
        public List<LU_PROPERTY_TYPE_Model> Get_LU_PROPERTY_TYPE()
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Get_LU_PROPERTY_TYPE]";//whatever we are passing
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            da = new SqlDataAdapter();
            da.SelectCommand = cmd;

            DataTable dataTable = new DataTable();
            List<LU_PROPERTY_TYPE_Model> unpModel = new List<LU_PROPERTY_TYPE_Model>();
            unpModel.Add(new LU_PROPERTY_TYPE_Model() { LU_PROPERTY_TYPE_ID = 0, DESCRIPTION = "Select Property Type..." });

            try
            {
                con.Open();
                da.Fill(dataTable);

                if (dataTable.Rows.Count > 0)
                {
                    for (int a = 0; a < dataTable.Rows.Count; a++)
                    {
                        LU_PROPERTY_TYPE_Model Model = new LU_PROPERTY_TYPE_Model();

                        Model.LU_PROPERTY_TYPE_ID = Convert.ToInt32(dataTable.Rows[a]["LU_PROPERTY_TYPE_ID"]);
                        Model.DESCRIPTION = Convert.ToString(dataTable.Rows[a]["DESCRIPTION"]);

                        unpModel.Add(Model);
                    }
                }
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }

            return unpModel;
        }

        #endregion
        #region LU_PROPERTY_STATUS

        /// <summary>
        /// Inserts a property status from its description only.
        /// </summary>
        public void Add_LU_PROPERTY_STATUS(LU_PROPERTY_STATUS_Model model)
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Add_LU_PROPERTY_STATUS]";//whatever we are passing
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            cmd.Parameters.Add("@DESCRIPTION", SqlDbType.VarChar).Value = model.DESCRIPTION;

            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Renames the property status given by LU_PROPERTY_STATUS_ID.
        /// </summary>
        public void Update_LU_PROPERTY_STATUS(LU_PROPERTY_STATUS_Model model)
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Update_LU_PROPERTY_STATUS]";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            cmd.Parameters.Add("@LU_PROPERTY_STATUS_ID", SqlDbType.Int).Value = model.LU_PROPERTY_STATUS_ID;
            cmd.Parameters.Add("@DESCRIPTION", SqlDbType.VarChar).Value = model.DESCRIPTION;

            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Deletes a property status by id.
        /// </summary>
        public void Delete_LU_PROPERTY_STATUS(LU_PROPERTY_STATUS_Model model)
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Delete_LU_PROPERTY_STATUS]";//whatever we are passing
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            cmd.Parameters.Add("@LU_PROPERTY_STATUS_ID", SqlDbType.Int).Value = model.LU_PROPERTY_STATUS_ID;//whatever parameters we are passing in stored procedure

            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Returns the property statuses behind a placeholder with id 0, so real rows start at
        /// index 1.
        /// </summary>
        public List<LU_PROPERTY_STATUS_Model> Get_LU_PROPERTY_STATUS()
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Get_LU_PROPERTY_STATUS]";//whatever we are passing
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            da = new SqlDataAdapter();
            da.SelectCommand = cmd;

            DataTable dataTable = new DataTable();
            List<LU_PROPERTY_STATUS_Model> unpModel = new List<LU_PROPERTY_STATUS_Model>();
            unpModel.Add(new LU_PROPERTY_STATUS_Model() { LU_PROPERTY_STATUS_ID = 0, DESCRIPTION = "Select Property Status..." });

            try
            {
                con.Open();
                da.Fill(dataTable);

                if (dataTable.Rows.Count > 0)
                {
                    for (int a = 0; a < dataTable.Rows.Count; a++)
                    {
                        LU_PROPERTY_STATUS_Model Model = new LU_PROPERTY_STATUS_Model();

                        Model.LU_PROPERTY_STATUS_ID = Convert.ToInt32(dataTable.Rows[a]["LU_PROPERTY_STATUS_ID"]);
                        Model.DESCRIPTION = Convert.ToString(dataTable.Rows[a]["DESCRIPTION"]);

                        unpModel.Add(Model);
                    }
                }
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }

            return unpModel;
        }

        #endregion

        #region BOOKING

        /// <summary>
        /// Inserts or updates a booking in one procedure call, keyed by BOOKING_ID.
        /// CashPaymentProcessing calls it only after filling TRANSACTION_ID from the transaction it
        /// has just created. USER_ID is bound as Int here, while the property and rating methods
        /// bind USER_ID as VarChar.
        /// </summary>
        public void Add_Update_BOOKING(BOOKING_Model model)
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Add_Update_BOOKING]";//whatever we are passing
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            cmd.Parameters.Add("@BOOKING_ID", SqlDbType.Int).Value = model.BOOKING_ID;
            cmd.Parameters.Add("@ARRIVAL_DATE", SqlDbType.DateTime).Value = model.ARRIVAL_DATE;
            cmd.Parameters.Add("@DEPATURE_DATE", SqlDbType.DateTime).Value = model.DEPATURE_DATE;
            cmd.Parameters.Add("@PROPERTY_ID", SqlDbType.Int).Value = model.PROPERTY_ID;
            cmd.Parameters.Add("@TRANSACTION_ID", SqlDbType.Int).Value = model.TRANSACTION_ID;
            cmd.Parameters.Add("@COMMENT", SqlDbType.VarChar).Value = model.COMMENT;
            cmd.Parameters.Add("@USER_ID", SqlDbType.Int).Value = model.USER_ID;
            cmd.Parameters.Add("@LU_BOOKING_STATUS_ID", SqlDbType.Int).Value = model.LU_BOOKING_STATUS_ID;

            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Lists one user's bookings as display strings. Every column, the three dates included,
        /// goes through Convert.ToString, so dates arrive formatted by the current thread culture
        /// instead of as DateTime values. NULL columns become empty strings. Running under a
        /// different culture changes the text these fields carry, for example the day and month
        /// order.
        /// </summary>
        public List<MY_BOOKINGS_model> Getmybookings(int user_id)
        {

            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "dbo.spx_Getmybookings";//whatever we are passing
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@user_id", SqlDbType.Int).Value = user_id;//whatever we area passing

            cmd.Connection = con;

            da = new SqlDataAdapter();
            da.SelectCommand = cmd;

            DataTable dataTable = new DataTable();
            List<MY_BOOKINGS_model> unpModel = new List<MY_BOOKINGS_model>();

            try
            {
                con.Open();
                da.Fill(dataTable);

                if (dataTable.Rows.Count > 0)
                {
                    for (int a = 0; a < dataTable.Rows.Count; a++)
                    {
                        MY_BOOKINGS_model Model = new MY_BOOKINGS_model();

                        Model.PROPERTY_NAME = Convert.ToString(dataTable.Rows[a]["PROPERTY_NAME"]);
                        Model.BOOKING_DATE = Convert.ToString(dataTable.Rows[a]["BOOKING_DATE"]);
                        Model.ARRIVAL_DATE = Convert.ToString(dataTable.Rows[a]["ARRIVAL_DATE"]);
                        Model.DEPATURE_DATE = Convert.ToString(dataTable.Rows[a]["DEPATURE_DATE"]);
                        Model.REFERENCE = Convert.ToString(dataTable.Rows[a]["REFERENCE"]);
                        Model.COORDINATES = Convert.ToString(dataTable.Rows[a]["COORDINATES"]);

                        unpModel.Add(Model);
                    }
                }
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }

            return unpModel;
        }
        #endregion

        #region PROPERTY_RATING

        /// <summary>
        /// Stores a rating for a property and booking. RATING is sent as Float, but
        /// Get_PROPERTY_RATING_byid reads it back through Convert.ToInt32. A 4.5 therefore returns
        /// as 4, and a 3.5 as 4.
        /// </summary>
        public void Add_PROPERTY_RATING(PROPERTY_RATING_Model model)
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Add_PROPERTY_RATING]";//whatever we are passing
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            cmd.Parameters.Add("@COMMENT", SqlDbType.VarChar).Value = model.COMMENT;
            cmd.Parameters.Add("@PROPERTY_ID", SqlDbType.Int).Value = model.PROPERTY_ID;
            cmd.Parameters.Add("@RATING", SqlDbType.Float).Value = model.RATING;
            cmd.Parameters.Add("@USER_ID", SqlDbType.VarChar).Value = model.USER_ID;
            cmd.Parameters.Add("@BOOKING_ID", SqlDbType.Int).Value = model.BOOKING_ID;

            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Returns every rating row for one property. PROPERTY_RATING_ID, PROPERTY_ID, RATING and
        /// BOOKING_ID must be non-NULL, since Convert.ToInt32 throws on DBNull. A NULL COMMENT or
        /// USER_ID becomes an empty string.
        /// </summary>
        public List<PROPERTY_RATING_Model> Get_PROPERTY_RATING_byid(int PROPERTY_ID)
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Get_PROPERTY_RATING_by_id]";//whatever we are passing
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Parameters.Add("@PROPERTY_ID", SqlDbType.Int).Value = PROPERTY_ID;//whatever we area passing

            cmd.Connection = con;

            da = new SqlDataAdapter();
            da.SelectCommand = cmd;

            DataTable dataTable = new DataTable();
            List<PROPERTY_RATING_Model> unpModel = new List<PROPERTY_RATING_Model>();

            try
            {
                con.Open();
                da.Fill(dataTable);

                if (dataTable.Rows.Count > 0)
                {
                    for (int a = 0; a < dataTable.Rows.Count; a++)
                    {
                        PROPERTY_RATING_Model Model = new PROPERTY_RATING_Model();

                        Model.PROPERTY_RATING_ID = Convert.ToInt32(dataTable.Rows[a]["PROPERTY_RATING_ID"]);
                        Model.COMMENT = Convert.ToString(dataTable.Rows[a]["COMMENT"]);
                        Model.PROPERTY_ID = Convert.ToInt32(dataTable.Rows[a]["PROPERTY_ID"]);
                        Model.RATING = Convert.ToInt32(dataTable.Rows[a]["RATING"]);
                        Model.USER_ID = Convert.ToString(dataTable.Rows[a]["USER_ID"]);
                        Model.BOOKING_ID = Convert.ToInt32(dataTable.Rows[a]["BOOKING_ID"]);

                        unpModel.Add(Model);
                    }
                }
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }

            return unpModel;
        }
        #endregion

        #region SYSTEM

        /// <summary>
        /// Returns, as text, the first column of the first row for the given system id. The return
        /// statement sits inside try, and finally still closes the connection before the value
        /// reaches the caller. With no row, ExecuteScalar gives null and ToString throws a
        /// NullReferenceException. That is not a SqlException, so it passes the catch untouched.
        /// </summary>
        public string GetSystemURL(int SYSTEM_ID)
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Get_System_URL]";//whatever we are passing
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            cmd.Parameters.Add("@SYSTEM_ID", SqlDbType.Int).Value = SYSTEM_ID;//whatever parameters we are passing in stored procedure

            try
            {
                con.Open();
                return cmd.ExecuteScalar().ToString();
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }
        }

        #endregion

        #region USER_PROFILE

        /// <summary>
        /// Stores a bank name and account number against ADD_USER_ID. Both text values go as
        /// VarChar without a set length, so each is sized from its value.
        /// </summary>
        public void Add_USER_PROFILE(USER_PROFILE_Model model)
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Add_USER_PROFILE]";//whatever we are passing
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            cmd.Parameters.Add("@BANK_NAME", SqlDbType.VarChar).Value = model.BANK_NAME;
            cmd.Parameters.Add("@ACCOUNT_NUMBER", SqlDbType.VarChar).Value = model.ACCOUNT_NUMBER;
            cmd.Parameters.Add("@ADD_USER_ID", SqlDbType.Int).Value = model.ADD_USER_ID;

            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Sends the profile id together with all three fields. The model must hold current values
        /// for fields that are not meant to change.
        /// </summary>
        public void Update_USER_PROFILE(USER_PROFILE_Model model)
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Update_USER_PROFILE]";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            cmd.Parameters.Add("@USER_PROFILE_ID", SqlDbType.Int).Value = model.USER_PROFILE_ID;
            cmd.Parameters.Add("@BANK_NAME", SqlDbType.VarChar).Value = model.BANK_NAME;
            cmd.Parameters.Add("@ACCOUNT_NUMBER", SqlDbType.VarChar).Value = model.ACCOUNT_NUMBER;
            cmd.Parameters.Add("@ADD_USER_ID", SqlDbType.Int).Value = model.ADD_USER_ID;

            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Deletes a profile by USER_PROFILE_ID; the bank fields are ignored.
        /// </summary>
        public void Delete_USER_PROFILE(USER_PROFILE_Model model)
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Delete_USER_PROFILE]";//whatever we are passing
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            cmd.Parameters.Add("@USER_PROFILE_ID", SqlDbType.Int).Value = model.USER_PROFILE_ID;//whatever parameters we are passing in stored procedure

            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Returns every profile row, not one user's profile. ADD_USER_ID on each row tells which
        /// user it belongs to. A NULL in either id column makes Convert.ToInt32 throw.
        /// </summary>
        public List<USER_PROFILE_Model> Get_USER_PROFILE()
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Get_USER_PROFILE]";//whatever we are passing
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            da = new SqlDataAdapter();
            da.SelectCommand = cmd;

            DataTable dataTable = new DataTable();
            List<USER_PROFILE_Model> unpModel = new List<USER_PROFILE_Model>();

            try
            {
                con.Open();
                da.Fill(dataTable);

                if (dataTable.Rows.Count > 0)
                {
                    for (int a = 0; a < dataTable.Rows.Count; a++)
                    {
                        USER_PROFILE_Model Model = new USER_PROFILE_Model();

                        Model.USER_PROFILE_ID = Convert.ToInt32(dataTable.Rows[a]["USER_PROFILE_ID"]);
                        Model.BANK_NAME = Convert.ToString(dataTable.Rows[a]["BANK_NAME"]);
                        Model.ACCOUNT_NUMBER = Convert.ToString(dataTable.Rows[a]["ACCOUNT_NUMBER"]);
                        Model.ADD_USER_ID = Convert.ToInt32(dataTable.Rows[a]["ADD_USER_ID"]);

                        unpModel.Add(Model);
                    }
                }
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }

            return unpModel;
        }

        #endregion

        #region RENTING_OPTIONS

        /// <summary>
        /// Stores one price for one renting type on one property. The Decimal parameter takes its
        /// precision and scale from the value assigned.
        /// </summary>
        public void Add_RENTING_OPTIONS(RENTING_OPTIONS_Model model)
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Add_RENTING_OPTIONS]";//whatever we are passing
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            cmd.Parameters.Add("@PRICE", SqlDbType.Decimal).Value = model.PRICE;
            cmd.Parameters.Add("@LU_RENTING_TYPE_ID", SqlDbType.Int).Value = model.LU_RENTING_TYPE_ID;
            cmd.Parameters.Add("@PROPERTY_ID", SqlDbType.Int).Value = model.PROPERTY_ID;

            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Sends the option id with the price, renting type and property. All three are written
        /// from the model on every call.
        /// </summary>
        public void Update_RENTING_OPTIONS(RENTING_OPTIONS_Model model)
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Update_RENTING_OPTIONS]";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            cmd.Parameters.Add("@RENTING_OPTIONS_ID", SqlDbType.Int).Value = model.RENTING_OPTIONS_ID;
            cmd.Parameters.Add("@PRICE", SqlDbType.Decimal).Value = model.PRICE;
            cmd.Parameters.Add("@LU_RENTING_TYPE_ID", SqlDbType.Int).Value = model.LU_RENTING_TYPE_ID;
            cmd.Parameters.Add("@PROPERTY_ID", SqlDbType.Int).Value = model.PROPERTY_ID;

            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Deletes a renting option by RENTING_OPTIONS_ID.
        /// </summary>
        public void Delete_RENTING_OPTIONS(RENTING_OPTIONS_Model model)
        {
            con = new SqlConnection(strCon);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Delete_RENTING_OPTIONS]";//whatever we are passing
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            cmd.Parameters.Add("@RENTING_OPTIONS_ID", SqlDbType.Int).Value = model.RENTING_OPTIONS_ID;//whatever parameters we are passing in stored procedure

            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Lists renting options for a user id and guards each column separately. A NULL leaves
        /// that one model field at its default, and the rest of the row is still read.
        /// PROPERTY_NAME and RENTING_TYPE come back only from this read; the add and update methods
        /// do not send them.
        /// </summary>
        public List<RENTING_OPTIONS_Model> Get_RENTING_OPTIONS(string USER_ID)
        {
            con = new SqlConnection(strCon);
            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Get_RENTING_OPTIONS]";//whatever we are passing
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@USER_ID", SqlDbType.VarChar).Value = USER_ID;//whatever we are passing
            cmd.Connection = con;

            da = new SqlDataAdapter();
            da.SelectCommand = cmd;

            DataTable dataTable = new DataTable();
            List<RENTING_OPTIONS_Model> unpModel = new List<RENTING_OPTIONS_Model>();

            try
            {
                con.Open();
                da.Fill(dataTable);

                if (dataTable.Rows.Count > 0)
                {
                    for (int a = 0; a < dataTable.Rows.Count; a++)
                    {
                        RENTING_OPTIONS_Model Model = new RENTING_OPTIONS_Model();

                        if (dataTable.Rows[a]["RENTING_OPTIONS_ID"] != DBNull.Value)
                        {
                            Model.RENTING_OPTIONS_ID = Convert.ToInt32(dataTable.Rows[a]["RENTING_OPTIONS_ID"]);
                        }

                        if (dataTable.Rows[a]["PROPERTY_NAME"] != DBNull.Value)
                        {
                            Model.PROPERTY_NAME = dataTable.Rows[a]["PROPERTY_NAME"].ToString();
                        }

                        if (dataTable.Rows[a]["RENTING_TYPE"] != DBNull.Value)
                        {
                            Model.RENTING_TYPE = dataTable.Rows[a]["RENTING_TYPE"].ToString();
                        }

                        if (dataTable.Rows[a]["PRICE"] != DBNull.Value)
                        {
                            Model.PRICE = Convert.ToDecimal((dataTable.Rows[a]["PRICE"]));
                        }

                        if (dataTable.Rows[a]["PROPERTY_ID"] != DBNull.Value)
                        {
                            Model.PROPERTY_ID = Convert.ToInt32(dataTable.Rows[a]["PROPERTY_ID"]);
                        }

                        if (dataTable.Rows[a]["LU_RENTING_TYPE_ID"] != DBNull.Value)
                        {
                            Model.LU_RENTING_TYPE_ID = Convert.ToInt32(dataTable.Rows[a]["LU_RENTING_TYPE_ID"]);
                        }


                        unpModel.Add(Model);
                    }
                }
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }

            return unpModel;
        }
        /// <summary>
        /// Builds display labels for one property's prices, setting only RENTING_TYPE and PRICE.
        /// RENTING_TYPE becomes the type text, a space, then the price text: type "Weekly" with
        /// price 450.00 gives "Weekly 450.00". A NULL price still yields the type followed by a
        /// trailing space, because DBNull prints as an empty string. PRICE itself then stays at its
        /// default.
        /// </summary>
        public List<RENTING_OPTIONS_Model> GetRenting_Pricing_Options(int PROPERTY_ID)
        {
            con = new SqlConnection(strCon);
            cmd = new SqlCommand();
            cmd.CommandText = "dbo.spx_GetRenting_Pricing_Options";//whatever we are passing
            cmd.CommandType = CommandType.StoredProcedure;
            // The int id is bound as VarChar, so it travels as its decimal text, for example "42".
            cmd.Parameters.Add("@PROPERTY_ID", SqlDbType.VarChar).Value = PROPERTY_ID;//whatever we are passing
            cmd.Connection = con;

            da = new SqlDataAdapter();
            da.SelectCommand = cmd;

            DataTable dataTable = new DataTable();
            List<RENTING_OPTIONS_Model> unpModel = new List<RENTING_OPTIONS_Model>();

            try
            {
                con.Open();
                da.Fill(dataTable);

                if (dataTable.Rows.Count > 0)
                {
                    for (int a = 0; a < dataTable.Rows.Count; a++)
                    {
                        RENTING_OPTIONS_Model Model = new RENTING_OPTIONS_Model();
                        if (dataTable.Rows[a]["RENTING_TYPE"] != DBNull.Value)
                        {
                            Model.RENTING_TYPE = dataTable.Rows[a]["RENTING_TYPE"].ToString() + " " + dataTable.Rows[a]["PRICE"].ToString();
                        }
                        if (dataTable.Rows[a]["PRICE"] != DBNull.Value)
                        {
                            Model.PRICE = Convert.ToDecimal((dataTable.Rows[a]["PRICE"]));
                        }

                        unpModel.Add(Model);
                    }
                }
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }

            return unpModel;
        }
        #endregion

        #region Payment processing

        /// <summary>
        /// Records a cash payment and then books against it, in that order. It inserts a
        /// transaction on the transactions database for the property's proposed price and takes the
        /// id that insert returns. It then writes that id into BookingModel.TRANSACTION_ID and
        /// saves the booking. It returns the id as text, or an empty string when the price is 0, in
        /// which case nothing is written. The two writes use separate connections, so if the
        /// booking fails after the insert, the transaction row remains and the exception reaches
        /// the caller.
        /// </summary>
        public string CashPaymentProcessing(PROPERTIES_Model Property, BOOKING_Model BookingModel)
        {
            string TransactionID = string.Empty;

            try
            {

                // A price of exactly 0 skips both writes. Any other value, negative included, goes
                // through.
                if (Property.PROPOSED_RENTAL_PRICE != 0)
                {
                    TRANSACTIONS_Model TransactionsModel = new TRANSACTIONS_Model();
                    TransactionsModel.ACCOUNT_ID = 100;
                    // The full proposed rental price is charged, regardless of the booking's
                    // dates.
                    TransactionsModel.AMOUNT = Property.PROPOSED_RENTAL_PRICE;
                    // The property id is appended to the fixed text, so property 42 gives that
                    // text followed by 42.
                    TransactionsModel.DESCRIPTION = "Renlaria Booking " + Property.PROPERTY_ID;
                    TransactionsModel.TRANSACTION_TYPE = 7; //Indicates Cash Payment on Property
                    TransactionsModel.PRODUCT_ID = 1; // Indicates Subscription for the Renlaria
                    TransactionsModel.LU_TRANSACTION_STATUS_ID = 3; // For Cash the Transactions are MARKED AS Complete 
                    TransactionsModel.SYSTEM_ID = 1003; // Renlaria system ID
                    // This call replaces the shared con and cmd with the transaction connection
                    // and closes it before returning. The booking call below then starts from a
                    // fresh connection of its own.
                    int iTransactionId = Add_TRANSACTIONS_RETURN_INT(TransactionsModel);
                    TransactionsModel.TRANSACTIONS_ID = iTransactionId;
                    TransactionID = TransactionsModel.TRANSACTIONS_ID.ToString();
                    // The caller's booking object is changed in place and carries the new
                    // TRANSACTION_ID afterwards. If the insert returned 0, the booking is written
                    // against transaction 0.
                    BookingModel.TRANSACTION_ID = iTransactionId;
                    Add_Update_BOOKING(BookingModel); // Make a booking against transactions 

                }
            }
            catch (Exception err)
            {
                throw err;
            }

            // Stays empty only when the price check skipped the writes. Any failure throws instead
            // of returning.
            return TransactionID;
        }

        public int PayFastPaymentProcessing(PROPERTIES_Model Property, BOOKING_Model BookingModel, BOOKERDETAILS_model BookersDetailsmodel)
        {
            int iTransactionId = 0;

            return iTransactionId;

        }


        /// <summary>
        /// Hashes the ASCII bytes of input with MD5 and returns the 16-byte digest as 32 lowercase
        /// hexadecimal characters. It is the only static member and touches none of the shared
        /// fields, so it needs no instance. Characters outside ASCII are encoded as '?' before
        /// hashing, so inputs that differ only in such characters hash the same. A null input makes
        /// GetBytes throw.
        /// </summary>
        public static string CreateMD5(string input)
        {
            // Use input string to calculate MD5 hash
            using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                byte[] inputBytes = System.Text.Encoding.ASCII.GetBytes(input);
                byte[] hashBytes = md5.ComputeHash(inputBytes);

                // Convert the byte array to hexadecimal string
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                for (int i = 0; i < hashBytes.Length; i++)
                {
                    // X2 writes each byte as two uppercase hex digits with a leading zero kept.
                    // Byte 0x0A gives "0A", which the final ToLower turns into "0a".
                    sb.Append(hashBytes[i].ToString("X2"));
                }
                return sb.ToString().ToLower();
            }
        }

        protected string UrlEncode(string input)
        {

            return string.Empty;
        }

        /// <summary>
        /// Sets one transaction's status id on the transactions database. Being protected, it is
        /// reachable only from this class or a class derived from it.
        /// </summary>
        protected void MARK_TRANSACTIONS_STATUS(TRANSACTIONS_Model model)
        {
            con = new SqlConnection(strConTrans);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_MARK_TRANSACTIONS_STATUS]";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            cmd.Parameters.Add("@TRANSACTION_ID", SqlDbType.Int).Value = model.TRANSACTIONS_ID;
            cmd.Parameters.Add("@LU_TRANSACTION_STATUS_ID", SqlDbType.Int).Value = model.LU_TRANSACTION_STATUS_ID;

            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Inserts a transaction on the transactions database and returns the integer the procedure
        /// selects, which CashPaymentProcessing uses as the new transaction id. Convert.ToInt32 on
        /// the scalar returns 0 when no row comes back, because ExecuteScalar then yields null. It
        /// throws InvalidCastException when the first column is NULL.
        /// </summary>
        protected int Add_TRANSACTIONS_RETURN_INT(TRANSACTIONS_Model model)
        {
            con = new SqlConnection(strConTrans);

            cmd = new SqlCommand();
            cmd.CommandText = "[dbo].[spx_Add_TRANSACTIONS_RETURN_INT]";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;

            cmd.Parameters.Add("@AMOUNT", SqlDbType.Decimal).Value = model.AMOUNT;
            cmd.Parameters.Add("@TRANSACTION_TYPE", SqlDbType.Int).Value = model.TRANSACTION_TYPE;
            cmd.Parameters.Add("@ACCOUNT_ID", SqlDbType.Int).Value = model.ACCOUNT_ID;
            cmd.Parameters.Add("@DESCRIPTION", SqlDbType.VarChar).Value = model.DESCRIPTION;
            // SYSTEM_ID is bound as VarChar, so the integer from the model travels as its decimal
            // text.
            cmd.Parameters.Add("@SYSTEM_ID", SqlDbType.VarChar).Value = model.SYSTEM_ID;
            cmd.Parameters.Add("@PRODUCT_ID", SqlDbType.Int).Value = model.PRODUCT_ID;
            cmd.Parameters.Add("@LU_TRANSACTION_STATUS_ID", SqlDbType.Int).Value = model.LU_TRANSACTION_STATUS_ID;

            int iValue = 0;

            try
            {
                con.Open();
                iValue = Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch (SqlException err)
            {
                throw err;
            }
            finally
            {
                con.Close();
            }

            return iValue;
        }

        #endregion

    }
}
