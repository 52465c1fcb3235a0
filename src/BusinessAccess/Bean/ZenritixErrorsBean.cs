/*
 * Writes error details to the usp_prjErrors procedure and asks the same procedure, by stack trace,
 * whether a matching entry exists.
 */
using System;
using System.Collections;
using Zenritix.BusinessAccess;
using Zenritix.Entities;
using Zenritix.DBAccess;



namespace Zenritix.BusinessAccess.Bean
{
    public class ZenritixErrorsBean
    {

        private ZenritixErrors _ZenritixErrors;

        /// <summary>
        /// Creates an empty error entity on first read, so ExecuteData never dereferences null even
        /// when nothing was assigned. Assigning null clears the entity, and a new one is created on
        /// the next read.
        /// </summary>
        public ZenritixErrors ZenritixErrors
        {
            get
            {
                if (_ZenritixErrors == null)
                    return _ZenritixErrors = new ZenritixErrors();
                else
                    return _ZenritixErrors;
            }
            set { _ZenritixErrors = value; }
        }

        /// <summary>
        /// Takes the operation as a plain string instead of the shared enum, so the caller must
        /// pass a code the procedure recognises.
        /// </summary>
        public int ExecuteData(string opr)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@ErrorId", ZenritixErrors.ErrorId);
            ht.Add("@FormName", ZenritixErrors.FormName);
            ht.Add("@FunctionName", ZenritixErrors.FunctionName);
            ht.Add("@FilePath", ZenritixErrors.FilePath);
            ht.Add("@ErrorDate", ZenritixErrors.ErrorDate);
            ht.Add("@IsSent", ZenritixErrors.IsSent);
            ht.Add("@ErrorMessage", ZenritixErrors.ErrorMessage);
            ht.Add("@ErrorSource", ZenritixErrors.ErrorSource);
            ht.Add("@ErrorStack", ZenritixErrors.ErrorStack);
            ht.Add("@ErrorInnerEx", ZenritixErrors.ErrorInnerEx);
            ht.Add("@ErrorData", ZenritixErrors.ErrorData);
            ht.Add("@OpType", opr);
            return BeanHelper.DBHelper.ExecuteStoredProcedure("usp_prjErrors", ht, true);
        }

        public bool IsExists(string ErrorStack)
        {
            // A null stack becomes empty text, and quotes are doubled before inlining.
            // Convert.ToBoolean returns false for a null scalar, parses "True" or "False" strings,
            // and treats any nonzero number as true.
            return Convert.ToBoolean(BeanHelper.DBHelper.ExecuteScalar("Exec usp_prjErrors @OpType ='EC', @ErrorStack ='" + (ErrorStack ?? string.Empty).Replace("'", "''") + "'"));
        }
    }
}
