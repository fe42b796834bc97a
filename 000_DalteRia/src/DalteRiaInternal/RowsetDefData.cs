using System.Collections.Generic;

namespace DalteRiaInternal
{
    /// <summary>A rowset definition as the repository holds it (MODGRP and its APPQUEST lines).</summary>
    internal sealed class RowsetDefData
    {
        public string Name, TableName, Attributes, ClassName, AlternateName, Module, DmlCmd;
        public readonly List<FieldDefData> Fields = new List<FieldDefData>();
    }
}
