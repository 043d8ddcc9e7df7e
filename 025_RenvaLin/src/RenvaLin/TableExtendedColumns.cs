using System.Collections.Generic;
using GalveFen;

namespace RenvaLin
{
    //columns added to an existing table by later database versions; EdsDatabaseMerge adds missing ones to the target
    public class TableExtendedColumns
    {
        public string TableName { get; set; }
        public List<ExtendedColumn> ExtendedColumns { get; set; }
    }

    public class ExtendedColumn
    {
        public string Name { get; set; }
        public DBDataType Type { get; set; }
        public string AlterStatement { get; set; }
    }

    //a table added by a later database version, created in the target when it is missing
    public class NewTable
    {
        public string Name { get; set; }
        public string SqlStatement { get; set; }
    }
}
