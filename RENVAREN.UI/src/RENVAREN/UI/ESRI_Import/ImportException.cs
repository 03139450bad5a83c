/*
 * An exception that carries a category from ExceptionTypeEnum, set at construction, so callers can
 * tell the three failure kinds apart.
 */
using System;

namespace RENVAREN.UI.ESRI_Import
{
    public class ImportException: Exception
    {
        public enum ExceptionTypeEnum
        {
            ConfigFileNotFound = 0,
            VoltageLayerNotFound = 1,
            DataException = 2
        }

        public ExceptionTypeEnum ExceptionType { get; set; }

        public ImportException(string err_msg, ExceptionTypeEnum ext)
            : base(err_msg)
        {
            ExceptionType = ext;
        }
    }
}
