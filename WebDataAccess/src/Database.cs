/*
 * Wraps ADO.NET calls to SQL Server. Each query method builds its own SqlConnection through
 * createCon from the "constr" app setting, opens it, and runs one command or adapter fill. It then
 * closes and disposes the connection in a finally block. Values, when given, come from a
 * Parameters object whose ParameterString entries are added to the command by name as strings. The
 * reader-returning methods differ: they run with CommandBehavior.CloseConnection and leave the
 * connection open, so the caller must close the returned SqlDataReader to release it. The class
 * has no fields, so no state is shared between calls and they may come in any order.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Configuration;
using System.Collections;

namespace WebDataAccess
{
    public class Database
    {
        public Database()
        {

        }
        /// <summary>
        /// Deletes only the files directly inside dirs; subdirectories and the directory itself
        /// stay, and a missing directory is silently skipped. A file that can't be deleted throws
        /// out of the loop, leaving the remaining files in place.
        /// </summary>
        public void deldir(string dirs)
        {
            if (System.IO.Directory.Exists(dirs))
            {
                string[] files = System.IO.Directory.GetFiles(dirs);
                foreach (string dd in files)
                {
                    System.IO.File.Delete(dd);
                }
            }
        }
        /// <summary>
        /// Returns an unopened connection; each caller opens and closes its own, so no connection
        /// is shared between methods. The connection string is read from the appSettings key
        /// "constr" on every call.
        /// </summary>
        public SqlConnection createCon()
        {
            //连接数据库
            return new SqlConnection(System.Configuration.ConfigurationSettings.AppSettings["constr"]);
        }
        /// <summary>
        /// Fills a DataSet whose first result table is named tname, so callers reach it as
        /// ds.Tables[tname]; if the query returns several result sets, the adapter names the later
        /// ones tname1, tname2 and so on.
        /// </summary>
        public DataSet createDataSet(string sql, string tname)
        {
            //创建一个名为tname的dataset
            SqlConnection con = createCon();
            try
            {
                con.Open();
                SqlDataAdapter sqldad = new SqlDataAdapter(sql, con);
                DataSet ds = new DataSet();
                sqldad.Fill(ds, tname);
                sqldad.Dispose();
                return ds;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // Runs on success and failure alike, so the DataSet handed back is already
                // disconnected from the database when the caller gets it.
                con.Close();
                con.Dispose();
            }
        }
        /// <summary>
        /// Same as the named overload, but Fill names the tables "Table", "Table1" and so on, so
        /// callers index them by position, as in ds.Tables[0].
        /// </summary>
        public DataSet createDataSet(string sql)
        {
            //创建一个dataset
            SqlConnection con = createCon();
            try
            {
                con.Open();
                SqlDataAdapter sqldad = new SqlDataAdapter(sql, con);
                DataSet ds = new DataSet();
                sqldad.Fill(ds);
                sqldad.Dispose();
                return ds;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                con.Close();
                con.Dispose();
            }
        }
        /// <summary>
        /// Parameterised form: each ParameterString becomes a named parameter on the adapter's
        /// SelectCommand, carrying a string value. p must not be null; an empty list simply runs
        /// sql with no parameters.
        /// </summary>
        public DataSet createDataSet(string sql, Parameters p)
        {
            //创建一个dataset
            SqlConnection con = createCon();
            try
            {
                con.Open();
                SqlDataAdapter sqldad = new SqlDataAdapter(sql, con);

                foreach (ParameterString pp in p.List)
                    sqldad.SelectCommand.Parameters.Add(pp.Parameter, pp.Value);
                DataSet ds = new DataSet();
                sqldad.Fill(ds);
                sqldad.Dispose();
                return ds;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                con.Close();
                con.Dispose();
            }
        }
        /// <summary>
        /// Returns one page. Fill skips the first starti rows of the result (zero-based) and keeps
        /// at most pagesize rows in table tn; the whole query still runs on the server. Example:
        /// starti 20 and pagesize 10 keep result rows 20 to 29. A starti past the end gives an
        /// empty table, and pagesize 0 keeps every row from starti on.
        /// </summary>
        public DataSet createDataSet(string sql, string tn, int starti, int pagesize)
        {
            //创建分页dataset
            SqlConnection con = createCon();
            try
            {
                con.Open();
                SqlDataAdapter sqldad = new SqlDataAdapter(sql, con);
                DataSet ds = new DataSet();
                sqldad.Fill(ds, starti, pagesize, tn);
                sqldad.Dispose();
                return ds;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                con.Close();
                con.Dispose();
            }
        }
        /// <summary>
        /// Returns ExecuteNonQuery's affected-row count; for statements other than INSERT, UPDATE
        /// and DELETE this is -1.
        /// </summary>
        public int doNonQuery(string sql, Parameters p)
        {
            //执行sql语句
            SqlConnection con = createCon();
            try
            {
                con.Open();
                SqlCommand sqlcmd = new SqlCommand(sql, con);
                foreach (ParameterString pp in p.List)
                    sqlcmd.Parameters.Add(pp.Parameter, pp.Value);
                int i = sqlcmd.ExecuteNonQuery();
                sqlcmd.Dispose();
                return i;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                con.Close();
                con.Dispose();
            }
        }
        /// <summary>
        /// Unparameterised variant; sql runs exactly as given.
        /// </summary>
        public int doNonQuery(string sql)
        {
            //执行sql语句
            SqlConnection con = createCon();
            try
            {
                con.Open();
                SqlCommand sqlcmd = new SqlCommand(sql, con);
                int i = sqlcmd.ExecuteNonQuery();
                sqlcmd.Dispose();
                return i;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                con.Close();
                con.Dispose();
            }
        }

        /// <summary>
        /// Returns the first column of the first row. The result is null when the query yields no
        /// rows and DBNull.Value when that cell is SQL NULL; later columns and rows are ignored.
        /// </summary>
        public object selectSZhi(string sql)
        {
            SqlConnection con = createCon();
            try
            {
                con.Open();
                SqlCommand sqlcmd = new SqlCommand(sql, con);
                object i = sqlcmd.ExecuteScalar();
                sqlcmd.Dispose();
                return i;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                con.Close();
                con.Dispose();
            }
        }
        /// <summary>
        /// Like selectSZhi, but proname names a stored procedure. The scalar is the first cell of
        /// the procedure's first result set, not its return value.
        /// </summary>
        public object selectZhi(string proname, Parameters parm)
        {
            SqlConnection con = createCon();
            try
            {
                con.Open();
                SqlCommand sqlcmd = new SqlCommand(proname, con);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                foreach (ParameterString pp in parm.List)
                    sqlcmd.Parameters.Add(pp.Parameter, pp.Value);
                object i = sqlcmd.ExecuteScalar();
                sqlcmd.Dispose();
                return i;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                con.Close();
                con.Dispose();
            }
        }
        /// <summary>
        /// Parameterised text variant; common.checkK uses it for its COUNT(*) queries.
        /// </summary>
        public object selectSZhi(string sql, Parameters p)
        {
            SqlConnection con = createCon();
            try
            {
                con.Open();
                SqlCommand sqlcmd = new SqlCommand(sql, con);
                foreach (ParameterString pp in p.List)
                    sqlcmd.Parameters.Add(pp.Parameter, pp.Value);
                object i = sqlcmd.ExecuteScalar();
                sqlcmd.Dispose();
                return i;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                con.Close();
                con.Dispose();
            }

        }
        /// <summary>
        /// The open connection is handed to the reader through CloseConnection, so there is no
        /// finally here: closing the connection now would break the reader. The caller owns the
        /// reader, and closing it closes the connection. Disposing the command first does not
        /// affect the already-open reader.
        /// </summary>
        public SqlDataReader doDataReader(string sql)
        {
            //返回数据迭代
            SqlConnection con = createCon();
            try
            {
                con.Open();
                SqlCommand sqlcmd = new SqlCommand(sql, con);
                SqlDataReader sdr = sqlcmd.ExecuteReader(CommandBehavior.CloseConnection);
                sqlcmd.Dispose();
                return sdr;
            }
            catch (Exception e)
            {
                // Only the failure path closes the connection here, because on success it must
                // stay open for the returned reader.
                con.Close();
                throw e;
            }
        }
        /// <summary>
        /// Parameterised form of the reader method, with the same ownership rule for the returned
        /// reader.
        /// </summary>
        public SqlDataReader doDataReader(string sql, Parameters p)
        {
            //返回数据迭代
            SqlConnection con = createCon();
            try
            {
                con.Open();
                SqlCommand sqlcmd = new SqlCommand(sql, con);

                foreach (ParameterString pp in p.List)
                    sqlcmd.Parameters.Add(pp.Parameter, pp.Value);

                SqlDataReader sdr = sqlcmd.ExecuteReader(CommandBehavior.CloseConnection);
                sqlcmd.Dispose();
                return sdr;
            }
            catch (Exception e)
            {
                con.Close();
                throw e;
            }
        }
        public Hashtable doProcedure(string proname, Parameters parm)
        {
            //执行存储过程
            SqlConnection con = createCon();
            try
            {
                con.Open();
                SqlCommand sqlcmd = new SqlCommand(proname, con);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                foreach (ParameterString pp in parm.List)
                { 
                    sqlcmd.Parameters.Add(pp.Parameter, pp.Value);
                    if (pp.IsOutput == true)
                    {
                        // InputOutput rather than Output, so the entry's string Value is also sent
                        // in before the procedure overwrites it.
                        sqlcmd.Parameters[pp.Parameter].Direction = ParameterDirection.InputOutput;
                    }
                }
                // Output values are only filled in after execution completes, which is why the
                // Hashtable is built after this call rather than in the loop above.
                sqlcmd.ExecuteNonQuery();
                Hashtable ht = new Hashtable();
                // Two output entries with the same name would make Hashtable.Add throw
                // ArgumentException.
                foreach (ParameterString pp in parm.List)
                    if (pp.IsOutput == true)
                        ht.Add(pp.Parameter, sqlcmd.Parameters[pp.Parameter].Value);
                sqlcmd.Dispose();
                return ht;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                con.Close();
                con.Dispose();
            }
        }
        /// <summary>
        /// Stored-procedure form of doDataReader: the reader owns the connection and closing it
        /// releases the connection. IsOutput is ignored, so no output values are read.
        /// </summary>
        public SqlDataReader doFProcedure(string proname, Parameters parm)
        {
            //执行存储过程
            SqlConnection con = createCon();
            try
            {
                con.Open();
                SqlCommand sqlcmd = new SqlCommand(proname, con);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                foreach (ParameterString pp in parm.List)
                    sqlcmd.Parameters.Add(pp.Parameter, pp.Value);
                SqlDataReader sdr=sqlcmd.ExecuteReader(CommandBehavior.CloseConnection);
                sqlcmd.Dispose();
                return sdr;
            }
            catch (Exception e)
            {
                con.Close();
                throw e;
            }
        }
        /// <summary>
        /// Runs a stored procedure for its side effects only; every entry is an input whatever its
        /// IsOutput flag, and nothing is returned.
        /// </summary>
        public void doNonProcedure(string proname, Parameters parm)
        {
            //执行存储过程
            SqlConnection con = createCon();
            try
            {
                con.Open();
                SqlCommand sqlcmd = new SqlCommand(proname, con);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                foreach (ParameterString pp in parm.List)
                    sqlcmd.Parameters.Add(pp.Parameter, pp.Value);
                sqlcmd.ExecuteNonQuery();
                sqlcmd.Dispose();
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                con.Close();
                con.Dispose();
            }
        }
        /// <summary>
        /// Builds the adapter's SelectCommand by hand so it can be marked as a stored procedure,
        /// then fills table tn with the procedure's result set.
        /// </summary>
        public DataSet doDProcedure(string proname, Parameters parm, string tn)
        {
            //返回数据集存储过程
            SqlConnection con = createCon();
            try
            {
                con.Open();
                DataSet myDataSet = new DataSet();
                SqlDataAdapter adpt = new SqlDataAdapter();
                adpt.SelectCommand = new SqlCommand();
                adpt.SelectCommand.Connection = con;
                adpt.SelectCommand.CommandText = proname;
                adpt.SelectCommand.CommandType = CommandType.StoredProcedure;
                foreach (ParameterString pp in parm.List)
                    adpt.SelectCommand.Parameters.Add(pp.Parameter, pp.Value);
                adpt.Fill(myDataSet, tn);
                return myDataSet;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                con.Close();
                con.Dispose();
            }
        }
        /// <summary>
        /// Paged form: keeps at most pagesize rows, starting at zero-based row starti of the
        /// procedure's result, with the same rules as the paged createDataSet.
        /// </summary>
        public DataSet doDProcedure(string proname, Parameters parm, string tn, int starti, int pagesize)
        {
            //返回分页数据集存储过程
            SqlConnection con = createCon();
            try
            {
                con.Open();
                DataSet myDataSet = new DataSet();
                SqlDataAdapter adpt = new SqlDataAdapter();
                adpt.SelectCommand = new SqlCommand();
                adpt.SelectCommand.Connection = con;
                adpt.SelectCommand.CommandText = proname;
                adpt.SelectCommand.CommandType = CommandType.StoredProcedure;
                foreach (ParameterString pp in parm.List)
                    adpt.SelectCommand.Parameters.Add(pp.Parameter, pp.Value);
                adpt.Fill(myDataSet, starti, pagesize, tn);
                return myDataSet;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                con.Close();
                con.Dispose();
            }
        }
        /// <summary>
        /// Splits s on the single character fk and keeps empty pieces: "a,,b" split on ',' gives
        /// "a", "" and "b".
        /// </summary>
        public string[] fkstring(char fk, string s)
        {
            char[] cu = { fk };
            return s.Split(cu);
        }
        /// <summary>
        /// Writes data plus inline schema to the file at strUrl, overwriting any existing file, and
        /// returns the same path. The schema lets readDsXml restore column types.
        /// </summary>
        public string writeDsXml(DataSet ds,string strUrl)
        {
            ds.WriteXml(strUrl, XmlWriteMode.WriteSchema);
            return strUrl;
        }
        /// <summary>
        /// Reads a DataSet from the XML file at strUrl, such as one from writeDsXml; a missing file
        /// throws FileNotFoundException from the FileStream constructor.
        /// </summary>
        public DataSet readDsXml(string strUrl)
        {
            System.IO.FileStream fs = new System.IO.FileStream(strUrl, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            System.IO.StreamReader sr = new System.IO.StreamReader(fs);
            DataSet ds = new DataSet();
            System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
            // DTDs are refused and no resolver is set, so parsing never loads external entities or
            // documents.
            settings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            try
            {
                ds.ReadXml(System.Xml.XmlReader.Create(sr, settings));
            }
            finally
            {
                // Closing the FileStream in finally releases the file even when ReadXml throws.
                fs.Close();
            }
            return ds;
        }
        /// <summary>
        /// Tests for a file, not a folder: File.Exists returns false for a directory path, for null
        /// or empty input, and when the path can't be checked.
        /// </summary>
        public bool checkFolder(string strUrl)
        {
            if (System.IO.File.Exists(strUrl))
                return true;
            else return false;
        }
    
        
    }
}
