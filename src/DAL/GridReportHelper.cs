/*
 * Copies rows from a data reader, a DataTable or a typed list into the report's detail-grid
 * recordset, and loads and shows a report template in a viewer control. Each FillRecordToReport
 * overload first pairs every source column or public property with the report field whose name
 * equals it ignoring case, then appends one record per source row, assigns the paired non-null
 * values and posts the record. Columns without a matching field, and fields without a matching
 * column, are skipped. The list overload reads each value through GetPropertyValue by property
 * name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.ComponentModel;
using grproLib;

namespace PropertyMS.DAL
{
    public class GridReportHelper
    {
        /// <summary>
        /// One matched pair: the report field to write and the position of the source column or
        /// property that feeds it; only the first MatchColumnCount entries of each pair array are
        /// filled.
        /// </summary>
        private struct MatchFieldPairType
        {
            public IGRField grField;
            public int MatchColumnIndex;
        };

        public static void FillRecordToReport(IGridppReport Report, IDataReader dr)
        {
            // Sized to the smaller of the field and column counts, e.g. 5 report fields and 8
            // reader columns give 5 slots.
            MatchFieldPairType[] MatchFieldPairs = new MatchFieldPairType[Math.Min(Report.DetailGrid.Recordset.Fields.Count, dr.FieldCount)];
            int MatchColumnCount = 0;

            for (int i = 0; i < dr.FieldCount; i++)
            {
                foreach (IGRField field in Report.DetailGrid.Recordset.Fields)
                {
                    // The reader overload matches on the field's RunningDBField, while the
                    // DataTable and list overloads match on field.Name.
                    if (string.Compare(field.RunningDBField, dr.GetName(i), true) == 0)
                    {
                        MatchFieldPairs[MatchColumnCount].grField = field;
                        MatchFieldPairs[MatchColumnCount].MatchColumnIndex = i;
                        MatchColumnCount++;
                        // Stops at the first matching field, so each source column feeds at most
                        // one report field.
                        break;
                    }
                }
            }

            while (dr.Read())
            {
                // Append opens a new record and Post commits it, so every source row yields one
                // report record even when no column matched.
                Report.DetailGrid.Recordset.Append();

                for (int i=0; i<MatchColumnCount; i++)
                {
                    int idx = MatchFieldPairs[i].MatchColumnIndex;
                    // DBNull values are not assigned, leaving that field as the new record has it.
                    if (!dr.IsDBNull(idx))
                    {
                        MatchFieldPairs[i].grField.Value = dr.GetValue(idx);
                    }
                }

                Report.DetailGrid.Recordset.Post();
            }
        }

        public static void FillRecordToReport(IGridppReport Report, DataTable dt)
        {
            MatchFieldPairType[] MatchFieldPairs = new MatchFieldPairType[Math.Min(Report.DetailGrid.Recordset.Fields.Count, dt.Columns.Count)];
            int MatchColumnCount = 0;

            for (int i = 0; i < dt.Columns.Count; i++)
            {
                foreach (IGRField field in Report.DetailGrid.Recordset.Fields)
                {
                    if (string.Compare(field.Name, dt.Columns[i].ColumnName, true) == 0)
                    {
                        MatchFieldPairs[MatchColumnCount].grField = field;
                        MatchFieldPairs[MatchColumnCount].MatchColumnIndex = i;
                        MatchColumnCount++;
                        break;
                    }
                }
            }

            foreach (DataRow dr in dt.Rows)
            {
                Report.DetailGrid.Recordset.Append();

                for (int i = 0; i < MatchColumnCount; ++i)
                {
                    int idx = MatchFieldPairs[i].MatchColumnIndex;
                    // As in the reader overload, null cells leave the field unassigned.
                    if (!dr.IsNull(idx))
                    {
                        MatchFieldPairs[i].grField.Value = dr[idx];
                    }
                }

                Report.DetailGrid.Recordset.Post();
            }
        }

        public static void FillRecordToReport<T>(IGridppReport Report, List<T> list)
        {
            Type type = typeof(T);
            MatchFieldPairType[] MatchFieldPairs = new MatchFieldPairType[Math.Min(Report.DetailGrid.Recordset.Fields.Count, type.GetProperties().Length)];
            int MatchColumnCount = 0;
            int MatchPropertiesCount = 0;

            MemberInfo[] PropertyInfos = type.GetProperties();
            foreach (MemberInfo mi in PropertyInfos)
            {
                foreach (IGRField field in Report.DetailGrid.Recordset.Fields)
                {
                    if (string.Compare(field.Name, mi.Name, true) == 0)
                    {
                        MatchFieldPairs[MatchColumnCount].grField = field;
                        // The stored index is the property's position in PropertyInfos, since
                        // MatchPropertiesCount advances for every property, matched or not. For
                        // properties Id, Name, Fee and report fields Name and Fee, the pairs are
                        // (Name, 1) and (Fee, 2).
                        MatchFieldPairs[MatchColumnCount].MatchColumnIndex = MatchPropertiesCount;
                        MatchColumnCount++;
                        break;
                    }
                }
                MatchPropertiesCount++;
            }

            foreach (T t in list)
            {
                Report.DetailGrid.Recordset.Append();

                // The counter is reused here as the loop index over the matched pairs.
                MatchPropertiesCount = 0;
                for (; MatchPropertiesCount < MatchColumnCount; ++MatchPropertiesCount)
                {
                    // Values are fetched by the matched property's own name, taken through the
                    // stored member index. The lookup in GetPropertyValue is case-sensitive, so the
                    // exact property name is used.
                    object o = GetPropertyValue(t, PropertyInfos[MatchFieldPairs[MatchPropertiesCount].MatchColumnIndex].Name);
                    // A null property value is skipped, in the same way as DBNull in the other
                    // overloads.
                    if (o != null)
                    {
                        MatchFieldPairs[MatchPropertiesCount].grField.Value = o;
                    }
                }

                Report.DetailGrid.Recordset.Post();
            }
        }

        /// <summary>
        /// 生成报表：载入模板 Report\&lt;template&gt;（程序目录下），挂接初始化和取数事件（fetchRecord 可为 null），
        /// 交给显示控件并开始显示。
        /// </summary>
        public static void Show(GridppReport report, AxgrproLib.AxGRDisplayViewer viewer, string template,
            _IGridppReportEvents_InitializeEventHandler initialize, _IGridppReportEvents_FetchRecordEventHandler fetchRecord)
        {
            // The template path is built from the application base directory, so template "x"
            // loads <base>\Report\x regardless of the current working directory.
            report.LoadFromFile(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Report\\" + template));
            // Handlers are added with +=, so calling Show twice on the same report object attaches
            // them twice.
            report.Initialize += initialize;
            if (fetchRecord != null)
            {
                report.FetchRecord += fetchRecord;
            }
            viewer.Report = report;
            // Start is called only after the viewer holds the report, whose template and handlers
            // are already set.
            viewer.Start();
        }

        //根据属性名获取属性值

        public static object GetPropertyValue(object obj, string name)
        {
            object objValue = null;
            // The name comparison is case-sensitive and the loop does not stop at a match, so the
            // last property with that name wins; null is returned when none matches.
            foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(obj))
            {
                if (pd.Name == name)
                {
                    objValue = pd.GetValue(obj);
                }
            }
            return objValue;
        }
    }
}
