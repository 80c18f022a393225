/*
 * Runs SQL text against an OLE DB source, using a connection string looked up from
 * ResourceStrings2 when the object is created. Each method builds a new connection and command
 * from ConnectionString, so changing the field affects later calls. Queries fill a named DataSet
 * table through an adapter, and updates open the connection themselves.
 */
using System;
using System.Data;
using System.Data.OleDb;

    public sealed class OleDbHelper
    {
        public string ConnectionString = ResourceStrings2.LookupString(109526064);
        public DataSet QueryDataSet(string sqlStr)
        {
            OleDbConnection connection = new OleDbConnection();
            connection.ConnectionString = ConnectionString;
            OleDbCommand command = new OleDbCommand(sqlStr, connection);
            DataSet dataSet = new DataSet();
            // Fill opens the closed connection itself and closes it again afterwards, so no
            // explicit Open is needed here.
            OleDbDataAdapter adapter = new OleDbDataAdapter(command);
            adapter.Fill(dataSet, ResourceStrings2.LookupString(109526054));
            return dataSet;
        }

        public bool ExecuteUpdate(string sqlStr)
        {
            OleDbConnection connection = new OleDbConnection();
            connection.ConnectionString = ConnectionString;
            connection.Open();
            try
            {
                OleDbCommand command = new OleDbCommand(sqlStr, connection);
                // True when at least one row was affected; an UPDATE whose WHERE clause matches
                // nothing reports 0 and gives false.
                if (command.ExecuteNonQuery() > 0)
                    return true;
                else
                    return false;
            }
            finally
            {
                connection.Close();
            }
        }
        public bool IsQueryEmpty(string sqlStr)
        {
            OleDbConnection connection = new OleDbConnection();
            connection.ConnectionString = ConnectionString;
            OleDbCommand command = new OleDbCommand(sqlStr, connection);
            DataSet dataSet = new DataSet();
            OleDbDataAdapter adapter = new OleDbDataAdapter(command);
            adapter.Fill(dataSet, ResourceStrings2.LookupString(109526054));
            if (dataSet.Tables[0].Rows.Count <= 0 || dataSet == null)
                return true;
            return false;
        }
    }
