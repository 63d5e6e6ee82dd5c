/*
 * Wraps Jet OLE DB access to Access .mdb files for the test station. Each data method opens its
 * own OleDbConnection, runs one text command with a 10-second timeout, and returns a row count, a
 * filled DataTable or a success flag. InsertData and the two-argument SelectData take the caller's
 * connection string. DeleteData, UpdateData, the parameterized SelectData and ExecByTrans always
 * use the fixed strConn database. The three Creat* methods share one pattern: create the .mdb
 * through ADOX if it is missing, ask CheckTable whether the table exists, and only if not hand a
 * column list to CreateAccessTable, which builds the table and makes 编号 an auto-increment primary
 * key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using System.IO;

namespace PRIDENO.WinformApplication.Methods
{
    /// <summary>
    /// Holds no state besides the strConn connection string, so each call stands alone and the
    /// methods may be called in any order once the target table exists.
    /// </summary>
    public static class AccessHelper
    {
        //定义模块级变量
        private static string strConn = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=|DataDirectory|\bin\Debug\Files\20160510.mdb";

        /// <summary>
        /// 实现添加数据操作
        /// </summary>
        /// <param name="strCmd">SQL语句</param>
        /// <returns>影响条目数，失败则返回-1</returns>
        public static int InsertData(string strConn, string strCmd)
        {
            // -1 stays only when the connection is not open after Open. Open and ExecuteNonQuery
            // report failures by throwing, and this overload lets those exceptions reach the
            // caller.
            int result = -1;
            // The parameter strConn hides the static field of the same name, so the caller's
            // database is used here, not the fixed one.
            using (OleDbConnection conn = new OleDbConnection(strConn))
            {
                conn.Open();
                if (conn.State == ConnectionState.Open)
                {
                    OleDbCommand cmd = new OleDbCommand();
                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = strCmd;
                    // The timeout is in seconds; a statement still running after 10 seconds fails with
                    // an exception.
                    cmd.CommandTimeout = 10;
                    // For INSERT, UPDATE and DELETE this is the number of rows affected, e.g. 1 for a
                    // single-row INSERT; for other statement types ExecuteNonQuery returns -1.
                    result = cmd.ExecuteNonQuery();
                }
            }
            return result;
        }

        /// <summary>
        /// 实现添加数据操作-参数化
        /// </summary>
        /// <param name="strCmd">SQL语句</param>
        /// <param name="paras">参数集合</param>
        /// <returns>影响条目数，失败则返回-1</returns>
        public static int InsertData(string strConn, string strCmd, OleDbParameter[] paras)
        {
            int result = -1;
            using (OleDbConnection conn = new OleDbConnection(strConn))
            {
                conn.Open();
                if (conn.State == ConnectionState.Open)
                {
                    OleDbCommand cmd = new OleDbCommand();
                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = strCmd;
                    cmd.CommandTimeout = 10;
                    // OLE DB parameters bind by position to the ? markers in strCmd, not by name, so
                    // paras must be in placeholder order. For "INSERT INTO T (a, b) VALUES (?, ?)",
                    // paras[0] feeds a and paras[1] feeds b. A parameter object can belong to only one
                    // command's collection, so pass new OleDbParameter instances on each call.
                    cmd.Parameters.AddRange(paras);
                    try
                    {
                        // Any exception from the statement is swallowed, so a bad SQL text, a type
                        // mismatch or a locked file yields -1 here instead of an exception.
                        result = cmd.ExecuteNonQuery();
                    }
                    catch { }
                }
            }
            return result;
        }

        /// <summary>
        /// 实现删除数据操作
        /// </summary>
        /// <param name="strCmd">SQL语句</param>
        /// <returns>影响条目数，失败则返回-1</returns>
        public static int DeleteData(string strCmd)
        {
            int result = -1;
            // Uses the static strConn, so deletes always go to the fixed database file, whatever
            // path InsertData was given.
            using (OleDbConnection conn = new OleDbConnection(strConn))
            {
                conn.Open();
                if (conn.State == ConnectionState.Open)
                {
                    OleDbCommand cmd = new OleDbCommand();
                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = strCmd;
                    cmd.CommandTimeout = 10;
                    result = cmd.ExecuteNonQuery();
                }
            }
            return result;
        }

        /// <summary>
        /// 实现删除数据操作-参数化
        /// </summary>
        /// <param name="strCmd">SQL语句</param>
        /// <param name="paras">参数集合</param>
        /// <returns>影响条目数，失败则返回-1</returns>
        public static int DeleteData(string strCmd, OleDbParameter[] paras)
        {
            int result = -1;
            using (OleDbConnection conn = new OleDbConnection(strConn))
            {
                conn.Open();
                if (conn.State == ConnectionState.Open)
                {
                    OleDbCommand cmd = new OleDbCommand();
                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = strCmd;
                    // Binds positionally, like the parameterized InsertData, but here an execution
                    // error is not caught and reaches the caller.
                    cmd.Parameters.AddRange(paras);
                    cmd.CommandTimeout = 10;
                    result = cmd.ExecuteNonQuery();
                }
            }
            return result;
        }

        /// <summary>
        /// 实现修改数据操作
        /// </summary>
        /// <param name="strCmd">SQL语句</param>
        /// <returns>修改条目数，失败则返回-1</returns>
        public static int UpdateData(string strCmd)
        {
            int result = -1;
            // Targets the fixed strConn database, like DeleteData.
            using (OleDbConnection conn = new OleDbConnection(strConn))
            {
                conn.Open();
                if (conn.State == ConnectionState.Open)
                {
                    OleDbCommand cmd = new OleDbCommand();
                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = strCmd;
                    cmd.CommandTimeout = 10;
                    result = cmd.ExecuteNonQuery();
                }
            }
            return result;
        }

        /// <summary>
        /// 实现修改数据操作
        /// </summary>
        /// <param name="strCmd">SQL语句</param>
        /// <param name="paras">参数集合</param>
        /// <returns>修改条目数，失败则返回-1</returns>
        public static int UpdateData(string strCmd, OleDbParameter[] paras)
        {
            int result = -1;
            using (OleDbConnection conn = new OleDbConnection(strConn))
            {
                conn.Open();
                if (conn.State == ConnectionState.Open)
                {
                    OleDbCommand cmd = new OleDbCommand();
                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = strCmd;
                    // Placeholders are filled in the order of paras, so for "UPDATE T SET a = ? WHERE
                    // id = ?" the new value must come first and the key second.
                    cmd.Parameters.AddRange(paras);
                    cmd.CommandTimeout = 10;
                    result = cmd.ExecuteNonQuery();
                }
            }
            return result;
        }

        /// <summary>
        /// 实现查询数据操作
        /// </summary>
        /// <param name="strConn">查询字符串</param>
        /// <param name="strCmd">SQL语句</param>
        /// <returns>返回结果集</returns>
        public static DataTable SelectData(string strConn, string strCmd)
        {
            DataTable dt = new DataTable();
            // Uses the caller's connection string, as the first InsertData overload does.
            using (OleDbConnection conn = new OleDbConnection(strConn))
            {
                conn.Open();
                if (conn.State == ConnectionState.Open)
                {
                    OleDbCommand cmd = new OleDbCommand();
                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = strCmd;
                    cmd.CommandTimeout = 10;
                    //实例化适配器
                    OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);
                    // Fill builds the DataTable columns from the result schema and adds one row per
                    // record, so a query matching nothing returns a table with columns but zero rows.
                    // Because the connection is already open, Fill leaves it open until the using
                    // block closes it.
                    adapter.Fill(dt);
                    cmd.ExecuteNonQuery();
                }
            }
            return dt;
        }

        /// <summary>
        /// 实现查询数据操作-参数化
        /// </summary>
        /// <param name="strCmd">SQL语句</param>
        /// <param name="paras">参数集合</param>
        /// <returns>返回结果集</returns>
        public static DataTable SelectData(string strCmd, OleDbParameter[] paras)
        {
            DataTable dt = new DataTable();
            // Reads from the fixed strConn database, while the two-argument overload reads from a
            // caller-supplied one.
            using (OleDbConnection conn = new OleDbConnection(strConn))
            {
                conn.Open();
                if (conn.State == ConnectionState.Open)
                {
                    OleDbCommand cmd = new OleDbCommand();
                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = strCmd;
                    // Same positional binding as the other parameterized methods: the first element of
                    // paras fills the first ? in strCmd.
                    cmd.Parameters.AddRange(paras);
                    cmd.CommandTimeout = 10;
                    //实例化适配器
                    OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);
                    adapter.Fill(dt);
                    cmd.ExecuteNonQuery();
                }
            }
            return dt;
        }

        /// <summary>
        /// 实现一个方法可以实现对数据库多条SQL语句的提交,要么全部成功要么全部失败，需要开启事务进行限制
        /// </summary>
        /// <param name="strSql">SQL语句</param>
        /// <returns>成功：true；失败：false</returns>
        public static bool ExecByTrans(List<string> strSql)
        {
            bool result = false;
            OleDbConnection conn = new OleDbConnection(strConn);
            conn.Open();
            if (conn.State == ConnectionState.Open)
            {
                //开启事物
                OleDbTransaction tran = conn.BeginTransaction();
                try
                {
                    // One command object is reused for every statement and only its text changes.
                    // It stays bound to tran because OleDb refuses to run a command on a
                    // connection with an open transaction unless the command carries that
                    // transaction.
                    OleDbCommand cmd = new OleDbCommand();
                    cmd.Connection = conn;
                    cmd.Transaction = tran;//多个SQL语句必须在同一事物下执行
                    // Statements run in list order. An empty list runs nothing, still commits and
                    // returns true, and a null list throws inside the try, so it is rolled back
                    // and reported as false. Example: with three statements where the second
                    // throws, the first is rolled back, the third never runs and the method
                    // returns false.
                    foreach (string sql in strSql)
                    {
                        cmd.CommandType = CommandType.Text;
                        cmd.CommandText = sql;
                        cmd.CommandTimeout = 10;
                        cmd.ExecuteNonQuery();
                    }
                    // result is set before Commit, but a Commit failure also lands in the catch,
                    // which sets it back to false.
                    result = true;
                    tran.Commit();//提交事物
                }
                catch
                {
                    result = false;//重置事物
                    tran.Rollback();
                }
                finally
                {
                    // Runs after either commit or rollback, so this method closes its connection
                    // on both paths.
                    conn.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// 按选择的时间新建access表
        /// </summary>
        /// <param name="DatabasePath"></param> 数据库的路径
        /// <param name="TableName"></param> 表名
        public static void CreatDBTable(String DatabasePath, String TableName)
        {
            // The file is created only when missing; an existing file is reused, and the table
            // check below decides whether anything else happens.
            if (!File.Exists(DatabasePath))
            {
                var adoxCatalog = new ADOX.Catalog();
                // ADOX Catalog.Create writes a new, empty Access database file at DatabasePath
                // using the given Jet provider string.
                adoxCatalog.Create("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + DatabasePath + ";Jet OLEDB:Engine Type=5");//创建说明
            }
            // This connection is not opened here, because CheckTable opens and closes it itself.
            OleDbConnection conn = new OleDbConnection(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + DatabasePath + ";Persist Security Info=False");//访问指定路径的access数据库
            // Only a missing table is created. Calling again with the same name leaves the
            // existing table and its rows untouched, even if its columns differ from this list.
            if (!CheckTable(conn, TableName))//判断表是否存在
                CreateAccessTable(DatabasePath, TableName,
                                    //创建字段
                                    new ADOX.Column()
                                    {
                                        Name = "编号",
                                        Type = ADOX.DataTypeEnum.adInteger,
                                        DefinedSize = 9
                                    },
                                    new ADOX.Column() { Name = "条形码", Type = ADOX.DataTypeEnum.adWChar, DefinedSize = 20 },
                                    new ADOX.Column() { Name = "测试时间", Type = ADOX.DataTypeEnum.adWChar, DefinedSize = 20 },
                                    new ADOX.Column() { Name = "总结果", Type = ADOX.DataTypeEnum.adWChar, DefinedSize = 5 },

                                    new ADOX.Column() { Name = "整机高压输入", Type = ADOX.DataTypeEnum.adWChar, DefinedSize = 10 },
                                    new ADOX.Column() { Name = "DCDC输入电压", Type = ADOX.DataTypeEnum.adWChar, DefinedSize = 10 },
                                    new ADOX.Column() { Name = "DCDC输出电压", Type = ADOX.DataTypeEnum.adWChar, DefinedSize = 10 },

                                    new ADOX.Column() { Name = "空载高压输入", Type = ADOX.DataTypeEnum.adWChar, DefinedSize = 10 },
                                    new ADOX.Column() { Name = "空载高压电机温度", Type = ADOX.DataTypeEnum.adWChar, DefinedSize = 10 },
                                    new ADOX.Column() { Name = "空载高压控制器温度", Type = ADOX.DataTypeEnum.adWChar, DefinedSize = 10 },
                                    new ADOX.Column() { Name = "空载高压转速", Type = ADOX.DataTypeEnum.adWChar, DefinedSize = 10 },
                                    new ADOX.Column() { Name = "空载高压电流", Type = ADOX.DataTypeEnum.adWChar, DefinedSize = 10 },

                                    new ADOX.Column() { Name = "空载低压输入", Type = ADOX.DataTypeEnum.adWChar, DefinedSize = 10 },
                                    new ADOX.Column() { Name = "空载低压电机温度", Type = ADOX.DataTypeEnum.adWChar, DefinedSize = 10 },
                                    new ADOX.Column() { Name = "空载低压控制器温度", Type = ADOX.DataTypeEnum.adWChar, DefinedSize = 10 },
                                    new ADOX.Column() { Name = "空载低压转速", Type = ADOX.DataTypeEnum.adWChar, DefinedSize = 10 },
                                    new ADOX.Column() { Name = "空载低压电流", Type = ADOX.DataTypeEnum.adWChar, DefinedSize = 10 },

                                    new ADOX.Column() { Name = "满载高压电压", Type = ADOX.DataTypeEnum.adWChar, DefinedSize = 10 },
                                    new ADOX.Column() { Name = "满载高压电机温度", Type = ADOX.DataTypeEnum.adWChar, DefinedSize = 10 },
                                    new ADOX.Column() { Name = "满载高压控制器温度", Type = ADOX.DataTypeEnum.adWChar, DefinedSize = 10 },
                                    new ADOX.Column() { Name = "满载高压转速", Type = ADOX.DataTypeEnum.adWChar, DefinedSize = 10 },
                                    new ADOX.Column() { Name = "满载高压电流", Type = ADOX.DataTypeEnum.adWChar, DefinedSize = 10 },

                                    new ADOX.Column() { Name = "满载低压电流", Type = ADOX.DataTypeEnum.adWChar, DefinedSize = 10 },
                                    new ADOX.Column() { Name = "满载低压电压", Type = ADOX.DataTypeEnum.adWChar, DefinedSize = 10 },
                                    new ADOX.Column() { Name = "满载低压电机温度", Type = ADOX.DataTypeEnum.adWChar, DefinedSize = 10 },
                                    new ADOX.Column() { Name = "满载低压控制器温度", Type = ADOX.DataTypeEnum.adWChar, DefinedSize = 10 },

                                    new ADOX.Column() { Name = "气泵高压电压", Type = ADOX.DataTypeEnum.adWChar, DefinedSize = 10 },
                                    new ADOX.Column() { Name = "气泵控制器温度", Type = ADOX.DataTypeEnum.adWChar, DefinedSize = 10 },
                                    new ADOX.Column() { Name = "气泵满载转速", Type = ADOX.DataTypeEnum.adWChar, DefinedSize = 10 },
                                    new ADOX.Column() { Name = "气泵满载电流", Type = ADOX.DataTypeEnum.adWChar, DefinedSize = 10 },

                                    new ADOX.Column() { Name = "上传状态", Type = ADOX.DataTypeEnum.adWChar, DefinedSize = 10 }
                                );
        }

        /// <summary>
        /// 按选择的时间新建access表
        /// </summary>
        /// <param name="DatabasePath"></param> 数据库的路径
        /// <param name="TableName"></param> 表名
        public static void CreatVersionDBTable(String DatabasePath, String TableName)
        {
            if (!File.Exists(DatabasePath))
            {
                var adoxCatalog = new ADOX.Catalog();
                adoxCatalog.Create("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + DatabasePath + ";Jet OLEDB:Engine Type=5");//创建说明
            }
            OleDbConnection conn = new OleDbConnection(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + DatabasePath + ";Persist Security Info=False");//访问指定路径的access数据库
            // Same create-once flow as CreatDBTable. This layout uses adVarWChar columns of width
            // 100, except 测试时间, which is adWChar of width 100.
            if (!CheckTable(conn, TableName))//判断表是否存在
                CreateAccessTable(DatabasePath, TableName,
                                    //创建字段
                                    new ADOX.Column()
                                    {
                                        Name = "编号",
                                        Type = ADOX.DataTypeEnum.adInteger,
                                        DefinedSize = 9
                                    },
                                    new ADOX.Column() { Name = "SN号", Type = ADOX.DataTypeEnum.adVarWChar, DefinedSize = 100 },
                                    new ADOX.Column() { Name = "测试时间", Type = ADOX.DataTypeEnum.adWChar, DefinedSize = 100 },
                                    new ADOX.Column() { Name = "油泵高压版本号", Type = ADOX.DataTypeEnum.adVarWChar, DefinedSize = 100 },
                                    new ADOX.Column() { Name = "油泵低压版本号", Type = ADOX.DataTypeEnum.adVarWChar, DefinedSize = 100 },
                                    new ADOX.Column() { Name = "气泵版本号", Type = ADOX.DataTypeEnum.adVarWChar, DefinedSize = 100 },
                                    new ADOX.Column() { Name = "预充电版本号", Type = ADOX.DataTypeEnum.adVarWChar, DefinedSize = 100 },
                                    new ADOX.Column() { Name = "五合一主电机版本号", Type = ADOX.DataTypeEnum.adVarWChar, DefinedSize = 100 }
                                );
        }
        
        /// <summary>
        /// 按选择的时间新建access表
        /// </summary>
        /// <param name="DatabasePath"></param> 数据库的路径
        /// <param name="TableName"></param> 表名
        public static void CreatNoLoadTestDBTable(String DatabasePath, String TableName)
        {
            if (!File.Exists(DatabasePath))
            {
                var adoxCatalog = new ADOX.Catalog();
                adoxCatalog.Create("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + DatabasePath + ";Jet OLEDB:Engine Type=5");//创建说明
            }
            OleDbConnection conn = new OleDbConnection(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + DatabasePath + ";Persist Security Info=False");//访问指定路径的access数据库
            // Same create-once flow. Widths here are 50 for 电机编号, 30 for 测试时间 and 10 for each
            // measured value, so every reading is stored as a short text string.
            if (!CheckTable(conn, TableName))//判断表是否存在
                CreateAccessTable(DatabasePath, TableName,
                                    //创建字段
                                    new ADOX.Column()
                                    {
                                        Name = "编号",
                                        Type = ADOX.DataTypeEnum.adInteger,
                                        DefinedSize = 9
                                    },
                                    new ADOX.Column() { Name = "电机编号", Type = ADOX.DataTypeEnum.adVarWChar, DefinedSize = 50 },
                                    new ADOX.Column() { Name = "测试时间", Type = ADOX.DataTypeEnum.adVarWChar, DefinedSize = 30 },
                                    new ADOX.Column() { Name = "主电机绕组1U相线电流", Type = ADOX.DataTypeEnum.adVarWChar, DefinedSize = 10 },
                                    new ADOX.Column() { Name = "主电机绕组1V相线电流", Type = ADOX.DataTypeEnum.adVarWChar, DefinedSize = 10 },
                                    new ADOX.Column() { Name = "主电机绕组1W相线电流", Type = ADOX.DataTypeEnum.adVarWChar, DefinedSize = 10 },
                                    new ADOX.Column() { Name = "主电机绕组1电流不平衡度", Type = ADOX.DataTypeEnum.adVarWChar, DefinedSize = 10 },
                                    new ADOX.Column() { Name = "主电机绕组2U相线电流", Type = ADOX.DataTypeEnum.adVarWChar, DefinedSize = 10 },
                                    new ADOX.Column() { Name = "主电机绕组2V相线电流", Type = ADOX.DataTypeEnum.adVarWChar, DefinedSize = 10 },
                                    new ADOX.Column() { Name = "主电机绕组2W相线电流", Type = ADOX.DataTypeEnum.adVarWChar, DefinedSize = 10 },
                                    new ADOX.Column() { Name = "主电机绕组2电流不平衡度", Type = ADOX.DataTypeEnum.adVarWChar, DefinedSize = 10 },
                                    new ADOX.Column() { Name = "主电机母线电流", Type = ADOX.DataTypeEnum.adVarWChar, DefinedSize = 10 },
                                    new ADOX.Column() { Name = "主电机母线电压", Type = ADOX.DataTypeEnum.adVarWChar, DefinedSize = 10 },
                                    new ADOX.Column() { Name = "主电机功率", Type = ADOX.DataTypeEnum.adVarWChar, DefinedSize = 10 },

                                    new ADOX.Column() { Name = "发电机绕组1U相线电流", Type = ADOX.DataTypeEnum.adVarWChar, DefinedSize = 10 },
                                    new ADOX.Column() { Name = "发电机绕组1V相线电流", Type = ADOX.DataTypeEnum.adVarWChar, DefinedSize = 10 },
                                    new ADOX.Column() { Name = "发电机绕组1W相线电流", Type = ADOX.DataTypeEnum.adVarWChar, DefinedSize = 10 },
                                    new ADOX.Column() { Name = "发电机绕组1电流不平衡度", Type = ADOX.DataTypeEnum.adVarWChar, DefinedSize = 10 },
                                    new ADOX.Column() { Name = "发电机绕组2U相线电流", Type = ADOX.DataTypeEnum.adVarWChar, DefinedSize = 10 },
                                    new ADOX.Column() { Name = "发电机绕组2V相线电流", Type = ADOX.DataTypeEnum.adVarWChar, DefinedSize = 10 },
                                    new ADOX.Column() { Name = "发电机绕组2W相线电流", Type = ADOX.DataTypeEnum.adVarWChar, DefinedSize = 10 },
                                    new ADOX.Column() { Name = "发电机绕组2电流不平衡度", Type = ADOX.DataTypeEnum.adVarWChar, DefinedSize = 10 },
                                    new ADOX.Column() { Name = "发电机母线电流", Type = ADOX.DataTypeEnum.adVarWChar, DefinedSize = 10 },
                                    new ADOX.Column() { Name = "发电机母线电压", Type = ADOX.DataTypeEnum.adVarWChar, DefinedSize = 10 },
                                    new ADOX.Column() { Name = "发电机功率", Type = ADOX.DataTypeEnum.adVarWChar, DefinedSize = 10 }
                                );
        }

        /// <summary>
        /// 在已存在数据库文件中创建表
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="tableName">表名</param>
        /// <param name="columns">字段，需新建</param>
        public static void CreateAccessTable(string filePath, string tableName, params ADOX.Column[] columns)
        {
            // The same Catalog object is used both to create a missing file and, once
            // ActiveConnection is set, to append the new table.
            ADOX.Catalog catalog = new ADOX.Catalog();
            //如果没有这个文件就创建
            if (!System.IO.File.Exists(filePath))
            {
                try
                {
                    // A failure to create the file is ignored here. If the file still does not
                    // exist, the error surfaces at the ADODB Open below.
                    catalog.Create("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath + ";Jet OLEDB:Engine Type=5");
                }
                catch (Exception)
                {
                }
            }
            ADODB.Connection cnn = new ADODB.Connection();
            // ADOX works through an ADODB connection rather than an OleDbConnection, so a separate
            // COM connection to the same file is opened and then closed at the end of this method.
            cnn.Open("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath, null, null, -1);

            // New tables are written through this connection, so it must be set before
            // catalog.Tables.Append.
            catalog.ActiveConnection = cnn;

            //添加表
            ADOX.Table tableNew = new ADOX.Table();
            // If a table with this name already exists, catalog.Tables.Append fails, which is why
            // the Creat* methods call CheckTable first.
            tableNew.Name = tableName;

            //添加字段
            foreach (var item in columns)
            {
                // Columns are appended in argument order, and that order becomes the column order
                // of the new table.
                tableNew.Columns.Append(item, ADOX.DataTypeEnum.adVarWChar, 0);
                // The match is on the exact name 编号, so only a column with that name becomes the
                // key; all three Creat* layouts start with it.
                if (item.Name == "编号")
                {
                    //设置自增
                    item.ParentCatalog = catalog;
                    // Makes 编号 the table's primary key under the fixed name FirstTablePrimaryKey,
                    // so every row must have a unique 编号.
                    tableNew.Keys.Append("FirstTablePrimaryKey", ADOX.KeyTypeEnum.adKeyPrimary, item, null, null);
                    // AutoIncrement is a provider property, reachable only because ParentCatalog
                    // was set just above. With it on, Jet fills 编号 itself, normally 1, 2, 3 and so
                    // on for a new table, so INSERT statements can leave that column out.
                    item.Properties["AutoIncrement"].Value = true;
                }
            }

            // Nothing is written to the file until this call, which creates the table with all its
            // columns and the key in one step.
            catalog.Tables.Append(tableNew);
            // Only the ADODB connection is closed here; the table now exists for OLE DB
            // connections such as the one built from strConn.
            cnn.Close();
        }

        /// <summary>
        /// Opens the given connection itself, so the caller must pass it closed; Open on an already
        /// open connection throws InvalidOperationException. The connection is closed again once
        /// the table list is read.
        /// </summary>
        public static bool CheckTable(OleDbConnection conn, string tableName)
        {
            conn.Open();
            // 得到Access所有的表
            DataTable table = conn.GetSchema("Tables");
            conn.Close();
            // TABLE_TYPE='TABLE' keeps only user tables. Doubling single quotes stops a name from
            // ending the filter string early: a name A'B becomes TABLE_NAME='A''B'.
            string tableFilter = string.Format("TABLE_TYPE='TABLE' and TABLE_NAME='{0}'", (tableName ?? string.Empty).Replace("'", "''"));
            // DataTable.Select compares strings case-insensitively by default, so a name that
            // differs only in letter case still counts as present.
            if (table.Select(tableFilter).Length == 0)
                return false;
            return true;
        }
    }
}
