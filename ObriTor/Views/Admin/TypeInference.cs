/*
 * Helpers for building MudBlazor data grids in render-tree code, where the generic item type has
 * to be inferred from the arguments. CaptureParameters evaluates the grid's arguments once into
 * out variables, and CreateMudDataGrid_0 opens the grid with them. Each column helper takes the
 * same items sequence only to fix T, then hands off to one shared builder. The numbered
 * property-column helpers differ only in which optional attributes, title or format, they pass
 * along.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace __Blazor.ObriTor.Views.Admin
{
    /// <summary>
    /// The type-inference helpers that the admin Remittances page calls to open its agents grid:
    /// the grid's item type is taken from the items it is given, and each column takes it from the
    /// grid's items argument.
    /// </summary>
    internal class Remittances
    {
        internal static class TypeInference
        {
            /// <summary>
            /// Copies each argument to its out twin unchanged, so a caller evaluates each
            /// expression once and reuses the result, while T is inferred from the items.
            /// </summary>
            public static void CreateMudDataGrid_0_CaptureParameters<T>(string __arg0, out string __arg0_out,
                IEnumerable<T> __arg1, out IEnumerable<T> __arg1_out, bool __arg2, out bool __arg2_out,
                SortMode __arg3, out SortMode __arg3_out, bool __arg4, out bool __arg4_out)
            {
                __arg0_out = __arg0;
                __arg1_out = __arg1;
                __arg2_out = __arg2;
                __arg3_out = __arg3;
                __arg4_out = __arg4;
            }

            /// <summary>
            /// Each seq argument places one attribute at a fixed sequence number. The attributes
            /// are added in order and the grid is closed before returning, so the caller's tree
            /// stays balanced.
            /// </summary>
            public static void CreateMudDataGrid_0<T>(RenderTreeBuilder __builder, int seq, int __seq0, string __arg0,
                int __seq1, IEnumerable<T> __arg1, int __seq2, bool __arg2, int __seq3, SortMode __arg3,
                int __seq4, bool __arg4, int __seq5, RenderFragment __arg5)
            {
                __builder.OpenComponent<MudDataGrid<T>>(seq);
                __builder.AddAttribute(__seq0, "Class", __arg0);
                __builder.AddAttribute(__seq1, "Items", __arg1);
                __builder.AddAttribute(__seq2, "Filterable", __arg2);
                __builder.AddAttribute(__seq3, "SortMode", __arg3);
                __builder.AddAttribute(__seq4, "Groupable", __arg4);
                __builder.AddAttribute(__seq5, "Columns", __arg5);
                __builder.CloseComponent();
            }

            /// <summary>
            /// The items argument is not read; it only lets T be inferred from the grid's items,
            /// leaving TProperty to come from the property expression.
            /// </summary>
            public static void CreatePropertyColumn_1<T, TProperty>(RenderTreeBuilder __builder, int seq,
                IEnumerable<T> __syntheticArg0, int __seq0, Expression<Func<T, TProperty>> __arg0) =>
                CreatePropertyColumn(__builder, seq, __seq0, __arg0);

            public static void CreatePropertyColumn_2<T, TProperty>(RenderTreeBuilder __builder, int seq,
                IEnumerable<T> __syntheticArg0, int __seq0, Expression<Func<T, TProperty>> __arg0) =>
                CreatePropertyColumn(__builder, seq, __seq0, __arg0);

            /// <summary>
            /// The string is passed by position, so it becomes the column's title.
            /// </summary>
            public static void CreatePropertyColumn_3<T, TProperty>(RenderTreeBuilder __builder, int seq,
                IEnumerable<T> __syntheticArg0, int __seq0, Expression<Func<T, TProperty>> __arg0, int __seq1, string __arg1) =>
                CreatePropertyColumn(__builder, seq, __seq0, __arg0, __seq1, __arg1);

            /// <summary>
            /// Same shape as _3, but the string goes to Format by name, so no Title attribute is
            /// written.
            /// </summary>
            public static void CreatePropertyColumn_4<T, TProperty>(RenderTreeBuilder __builder, int seq,
                IEnumerable<T> __syntheticArg0, int __seq0, Expression<Func<T, TProperty>> __arg0, int __seq1, string __arg1) =>
                CreatePropertyColumn(__builder, seq, __seq0, __arg0, formatSequence: __seq1, format: __arg1);

            /// <summary>
            /// Passes both a title and a format, in that order.
            /// </summary>
            public static void CreatePropertyColumn_5<T, TProperty>(RenderTreeBuilder __builder, int seq,
                IEnumerable<T> __syntheticArg0, int __seq0, Expression<Func<T, TProperty>> __arg0, int __seq1, string __arg1,
                int __seq2, string __arg2) =>
                CreatePropertyColumn(__builder, seq, __seq0, __arg0, __seq1, __arg1, __seq2, __arg2);

            /// <summary>
            /// Opens a template column whose CellTemplate renders each cell from a CellContext of
            /// T, with CellClass styling the cell.
            /// </summary>
            public static void CreateTemplateColumn_6<T>(RenderTreeBuilder __builder, int seq,
                IEnumerable<T> __syntheticArg0, int __seq0, string __arg0, int __seq1, RenderFragment<CellContext<T>> __arg1)
            {
                __builder.OpenComponent<TemplateColumn<T>>(seq);
                __builder.AddAttribute(__seq0, "CellClass", __arg0);
                __builder.AddAttribute(__seq1, "CellTemplate", __arg1);
                __builder.CloseComponent();
            }

            /// <summary>Title and Format are set only when given, as the markup does.</summary>
            private static void CreatePropertyColumn<T, TProperty>(RenderTreeBuilder __builder, int seq, int propertySequence,
                Expression<Func<T, TProperty>> property, int titleSequence = 0, string title = null,
                int formatSequence = 0, string format = null)
            {
                __builder.OpenComponent<PropertyColumn<T, TProperty>>(seq);
                __builder.AddAttribute(propertySequence, "Property", property);
                // A null title writes no Title attribute at all, which leaves the column's own
                // default in place instead of forcing null over it.
                if (title != null)
                {
                    __builder.AddAttribute(titleSequence, "Title", title);
                }
                if (format != null)
                {
                    __builder.AddAttribute(formatSequence, "Format", format);
                }
                __builder.CloseComponent();
            }
        }
    }

    /// <summary>The admin Reports page calls the same helpers under its own name.</summary>
    internal class Reports : Remittances
    {
    }
}
