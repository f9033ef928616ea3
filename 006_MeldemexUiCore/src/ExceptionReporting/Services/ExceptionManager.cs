/*
 * Shows exceptions to the user in a modal dialog, adding a readable hint when a SQL Server error
 * sits anywhere in the inner-exception chain. ReportException passes the work to the UI
 * dispatcher, where Report logs the exception, finds the SQL error, builds the text and shows
 * ExceptionView. If that SQL error counts as special, the process exits once the dialog closes.
 * Any failure while reporting falls back to a plain message box.
 */
using System;
using System.Data.SqlClient;
using System.Windows;
using Meldemex.Core.Extensions;
using Meldemex.Core.Localization;
using Meldemex.Core.Logging;
using Meldemex.Core.Reflection;
using Meldemex.Ui.Core.MVVM;

namespace Meldemex.Ui.Core.ExceptionReporting.Services
{
    public class ExceptionManager : IExceptionManager
    {
        private readonly IMessageBoxManager _messageBoxManager;
        private readonly ILocalizedStrings _localizedStrings;
        private readonly IAssemblyInformationProvider _assemblyInformationProvider;


        public ExceptionManager(IMessageBoxManager messageBoxManager, ILocalizedStrings localizedStrings, IAssemblyInformationProvider assemblyInformationProvider)
        {
            _messageBoxManager = messageBoxManager;
            _localizedStrings = localizedStrings;
            _assemblyInformationProvider = assemblyInformationProvider;
        }

        public void ReportException(Exception exception)
        {
            // Invoke runs Report on the UI thread, which the dialog needs, and blocks the caller
            // until Report returns.
            Application.Current.Dispatcher.Invoke(() => Report(exception));
        }

        private void Report(Exception exception)
        {
            try
            {
                this.LogException(exception);

                string sqlInfo = "";
                // Stays false unless a SQL exception is found and the extension marks it special;
                // this flag alone decides the shutdown below.
                var showSqlExceptionAndShutdown = false;
                if(HasSqlException(exception))
                {
                    sqlInfo = GetSqlExceptionText(GetSqlException(exception), out showSqlExceptionAndShutdown);
                }

                var exceptionView = new ExceptionView(_assemblyInformationProvider, _localizedStrings)
                    {
                        Exception = "{0}{1}".FormatWith((sqlInfo.IsNullOrEmpty() ? "" : "{0}{1}{1}".FormatWith(sqlInfo, Environment.NewLine)), exception)
                    };

                if(showSqlExceptionAndShutdown)
                {
                    exceptionView.ShowDialog();
                    // Exit runs only after ShowDialog returns, so the user reads the message
                    // before the process ends with code 0.
                    Environment.Exit(0);
                }
                else
                {
                    exceptionView.ShowDialog();
                }
            }
            catch(Exception thisException)
            {
                // Shows both the reporting failure and the original exception, separated by a row
                // of asterisks.
                _messageBoxManager.Popup(_localizedStrings["unable_to_report_exception"] + "\n" + thisException + "*******************" + "\n" + exception, _localizedStrings["alert"]);
            }
        }

        private static bool HasSqlException(Exception exception)
        {
            if(exception == null)
                return false;

            if(exception is SqlException)
                return true;

            // Recurses through InnerException, so a SQL exception wrapped at any depth is found.
            return exception.InnerException != null && HasSqlException(exception.InnerException);
        }

        private SqlException GetSqlException(Exception exception)
        {
            if (exception == null)
                return null;

            // Falls through to the inner exception when As yields null, returning the outermost
            // SqlException in the chain.
            return exception.As<SqlException>() ?? GetSqlException(exception.InnerException);
        }

        private string GetSqlExceptionText(SqlException exception, out bool isSpecialSqlException)
        {
            var sqlStr = "";
            // Several numbers share one localized connection-failure message; any unlisted number
            // gets a fixed English text instead.
            switch(exception.Number)
            {
                case -1:
                case 2:
                case 53:
                case 4060:
                case 10060:
                case 10061:
                    sqlStr = _localizedStrings["sql_server_connection_failure"];
                    break;
                case 1088:
                    sqlStr = _localizedStrings["sql_server_user_permission_issue"];
                    break;
                case 208:
                    sqlStr = _localizedStrings["sql_server_invalid_object_issue"];
                    break;
                default:
                    sqlStr = "Unknown SQL Server error.";
                    break;
            }

            isSpecialSqlException = exception.IsSpecialSqlException();

            // Example: number 208 yields "SQL Server error 208, verify the schema is correct.", a
            // newline, then the localized invalid-object text.
            return GetSqlError(exception.Number) + Environment.NewLine + sqlStr;
        }

        /// <summary>
        /// Here -1 and 53 get a different English hint from 2, 10060 and 10061, though all of them
        /// share one localized message above.
        /// </summary>
        private string GetSqlError(int errorNumber)
        {
            switch(errorNumber)
            {
                 case -1:
                case 53:
                    return "{0} {1}, {2}".FormatWith("SQL Server error", errorNumber, "verify data source is correct.");
                case 4060:
                    return "{0} {1}, {2}".FormatWith("SQL Server error", errorNumber, "verify the initial catalog is correct.");
                case 1088:
                    return "{0} {1}, {2}".FormatWith("SQL Server error", errorNumber, "verify the user has the correct permissions.");
                case 208:
                    return "{0} {1}, {2}".FormatWith("SQL Server error", errorNumber, "verify the schema is correct.");
                case 2:
                case 10060:
                case 10061:
                    return "{0} {1}, {2}".FormatWith("SQL Server error", errorNumber, "verify the SQL Server is running.");
                default:
                    return "Unknown SQL Server error.";
            }
        }
    }
}
