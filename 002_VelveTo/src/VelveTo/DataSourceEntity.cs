using System;

namespace VelveTo
{
    /// <summary>
    /// 数据源实体类
    /// </summary>
    [Serializable]
    public class DataSourceEntity
    {

        /// <summary>
        /// 数据源类型
        /// </summary>
        private DataSourceType valueType;
        /// <summary>
        /// 列名
        /// </summary>
        private string columnName;

        /// <summary>
        /// 数据源类型
        /// </summary>
        public DataSourceType ValueType
        {
            // Plain holder with no checks; ColumnName may stay null, so readers must handle a
            // binding that names no column.
            get { return valueType; }
            set { valueType = value; }
        }

        /// <summary>
        /// 列名
        /// </summary>
        public string ColumnName
        {
            get { return columnName; }
            set { columnName = value; }
        }

    }

}
