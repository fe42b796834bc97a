using System;

namespace DalteRia
{
    /// <summary>
    /// Maps a field type and size to the engine's field class and to the .NET value type. The
    /// engine builds its fields through it, and the typed-instance generator names the same classes.
    /// </summary>
    public static class FieldInstanceTypeFactory
    {
        public static Type GetClassTypeFromFieldType(FieldType eType, int iMaxSize)
        {
            Type t = GetTypeFromFieldType(eType, iMaxSize);
            if (t == typeof(int) || t == typeof(bool))
                return typeof(FieldInt);
            if (t == typeof(decimal))
                return typeof(FieldDecimal);
            if (t == typeof(DateTime))
                return typeof(FieldDateTime);
            return typeof(FieldString);
        }

        /// <summary>Integers, codes and yes/no are int or bool; a numeric type longer than 11 digits is decimal.</summary>
        public static Type GetTypeFromFieldType(FieldType eType, int iMaxSize)
        {
            switch (eType)
            {
                case FieldType.ptBooleanCompType:
                    return typeof(bool);
                case FieldType.Integer:
                case FieldType.ptSmallIntCompType:
                case FieldType.ptLongIntCompType:
                case FieldType.Pair:
                case FieldType.singleChoice:
                case FieldType.FieldType_Decimal:
                    return iMaxSize > 11 ? typeof(decimal) : typeof(int);
                case FieldType.FieldType_Double:
                case FieldType.Money:
                case FieldType.ptPercentageCompType:
                    return typeof(decimal);
                case FieldType.FieldType_Date:
                case FieldType.FieldType_DateTime:
                case FieldType.FieldType_Time:
                    return typeof(DateTime);
                default:
                    return typeof(string);
            }
        }
    }
}
