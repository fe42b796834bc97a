using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace DalteRia.Toolkit
{
    /// <summary>Toolkit helpers: the install folder, type names for code generation, validation and search helpers.</summary>
    public static class Util
    {
        /// <summary>
        /// The install folder the setup registered (HKLM ...\08.00.006\installdir, 64-bit view),
        /// null when it is not registered; callers keep their own fallback.
        /// </summary>
        public static string GetRepInstallDir()
        {
            string strKey = string.Format(@"SOFTWARE\Elvirio SQL\Rep++studio\{0:00}.00.{1:000}\installdir", Version.SDVERNUM / 100, Version.PATCHNUM);
            try
            {
                using (RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
                using (RegistryKey key = baseKey.OpenSubKey(strKey))
                    return key == null ? null : key.GetValue(null) as string;
            }
            catch (Exception)
            {
                return null;
            }
        }
    

        /// <summary>The C# name of a type ("int", "string", "System.DateTime", nullable as "int?").</summary>
        public static string GetCSharpTypeNameFromType(Type type)
        {
            Type inner = Nullable.GetUnderlyingType(type);
            if (inner != null)
                return GetCSharpTypeNameFromType(inner) + "?";
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Boolean: return "bool";
                case TypeCode.Int16: return "short";
                case TypeCode.Int32: return "int";
                case TypeCode.Int64: return "long";
                case TypeCode.Decimal: return "decimal";
                case TypeCode.Double: return "double";
                case TypeCode.String: return "string";
                default: return type.FullName;
            }
        }

        /// <summary>The Visual Basic name of a type ("Integer", "String", "System.DateTime", nullable as "Integer?").</summary>
        public static string GetVBTypeNameFromType(Type type)
        {
            Type inner = Nullable.GetUnderlyingType(type);
            if (inner != null)
                return GetVBTypeNameFromType(inner) + "?";
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Boolean: return "Boolean";
                case TypeCode.Int16: return "Short";
                case TypeCode.Int32: return "Integer";
                case TypeCode.Int64: return "Long";
                case TypeCode.Decimal: return "Decimal";
                case TypeCode.Double: return "Double";
                case TypeCode.String: return "String";
                default: return type.FullName;
            }
        }

        /// <summary>A field a selection list can be searched on directly: selectable and read from its table.</summary>
        public static bool IsSearchField(FieldDef fd)
        {
            return fd != null && fd.IsSelectable && fd.IsDatabaseLinked;
        }

        /// <summary>
        /// Validates the new and modified lines of every rowset of a tree (all lines with bAll):
        /// each line's fields, then the rowset's custom code; the tree's custom code last.
        /// True when everything is valid; the errors go to Application.Errors.
        /// </summary>
        public static bool ValidateRowsetTree(RowsetTree tree, IRowsetCustomCode rowsetCode, IRowsetTreeCustomCode treeCode, bool bAll)
        {
            bool bValid = ValidateRowset(tree.RootRowset, rowsetCode, bAll);
            RowsetTreeEventArgs e = new RowsetTreeEventArgs(tree);
            if (bValid && treeCode != null)
            {
                treeCode.CCRowsetTreeValidate(e);
                bValid = e.EventState == EventState.sdStateOk;
            }
            return bValid;
        }

        private static bool ValidateRowset(Rowset rs, IRowsetCustomCode rowsetCode, bool bAll)
        {
            bool bValid = true;
            rs.SaveLinePos();
            for (int i = 0; i < rs.LineCount; i++)
            {
                LineState state = rs.ThisLineState(i);
                if (state == LineState.LineStateDeleted)
                    continue;
                rs.SelectLine(i, true, false);
                if (bAll || state != LineState.LineStateNormal)
                {
                    bValid &= rs.ValidActiveLine() == ErrorCode.errNoError;
                    if (rowsetCode != null)
                    {
                        RowsetEventArgs e = new RowsetEventArgs(rs, i);
                        rowsetCode.CCRowsetValidate(e);
                        bValid &= e.EventState == EventState.sdStateOk;
                    }
                }
                foreach (Rowset child in rs.ChildRowsets)
                    bValid &= ValidateRowset(child, rowsetCode, bAll);
            }
            rs.RestoreLinePos(true);
            return bValid;
        }

        /// <summary>
        /// Adds the values of a macro's arguments that the current data gives: an argument whose
        /// default is a ":ROWSET.FIELD" host variable takes that field's current value. The other
        /// arguments are left to the caller, which appends what the user entered for them.
        /// </summary>
        public static void BuildParamListForDirectField(Macro macro, List<string> lstValues)
        {
            foreach (MacroArg arg in macro.Arguments)
            {
                string strDefault = arg.DefaultValue ?? string.Empty;
                if (strDefault.StartsWith(":") && strDefault.Contains("."))
                {
                    string[] parts = strDefault.Substring(1).Split('.');
                    FieldDef fd = macro.Application.FieldDef(parts[0], parts[1]);
                    lstValues.Add(fd == null ? null : fd.Value);
                }
            }
        }
    }
}
