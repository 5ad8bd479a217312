// Stand-in for the engine's SuperMap.UI.SymbolLibraryControl: the library control is not rebuilt; its helpers that carry inline markers over between libraries are.
using System.Collections.Generic;
using SuperMap.Data;

namespace SuperMap.UI
{
    public class SymbolLibraryControl
    {
        // Copies the inline markers that the line symbols of the group (and its child groups) use from the source library into the target one, and points the symbols at the copies.
        public static void CheckLineLibUsedInlineMarkers(SymbolGroup group, Dictionary<int, int> idAntitheses, SymbolMarkerLibrary inlineMarkerLibDes, SymbolMarkerLibrary inlineMarkerLibSrc)
        {
            ForEachSymbol(group, symbol =>
            {
                SymbolLine line = symbol as SymbolLine;
                if (line == null) return;
                foreach (DecorationPositionType position in System.Enum.GetValues(typeof(DecorationPositionType)))
                {
                    SymbolLineDecoration decoration = line.GetDecoration(position);
                    if (decoration != null && decoration.Type == DecorationType.Marker && decoration.MarkerID > 0)
                    {
                        decoration.MarkerID = MapID(decoration.MarkerID, idAntitheses, inlineMarkerLibDes, inlineMarkerLibSrc);
                        line.SetDecoration(position, decoration);
                    }
                }
                for (int i = 0; i < line.Count; i++)
                {
                    SymbolLineBase item = line[i];
                    if (item.Type != SymbolLineBaseType.Legend && item.Type != SymbolLineBaseType.VectorMarker && item.Type != SymbolLineBaseType.RasterMarker) continue;
                    if (item.Code > 0) item.Code = MapID(item.Code, idAntitheses, inlineMarkerLibDes, inlineMarkerLibSrc);
                }
            });
        }

        // Copies the inline markers that the fill symbols of the group (and its child groups) use from the source library into the target one, and points the symbols at the copies.
        public static void CheckFillLibUsedInlineMarkers(SymbolGroup group, Dictionary<int, int> idAntitheses, SymbolMarkerLibrary inlineMarkerLibDes, SymbolMarkerLibrary inlineMarkerLibSrc)
        {
            ForEachSymbol(group, symbol =>
            {
                SymbolFill fill = symbol as SymbolFill;
                if (fill == null) return;
                for (int i = 0; i < fill.Count; i++)
                {
                    if (fill[i].Type != SymbolFillBaseType.Marker) continue;
                    SymbolFillMarker marker = fill[i].GetFillMarker();
                    if (marker.MarkerID <= 0) continue;
                    marker.MarkerID = MapID(marker.MarkerID, idAntitheses, inlineMarkerLibDes, inlineMarkerLibSrc);
                    fill[i].SetFillMarker(marker);
                }
            });
        }

        // The target ID of a source marker, added to the target library once; 0 when the source library has no such marker.
        private static int MapID(int id, Dictionary<int, int> idAntitheses, SymbolMarkerLibrary des, SymbolMarkerLibrary src)
        {
            int value;
            if (!idAntitheses.TryGetValue(id, out value))
            {
                Symbol marker = src == null ? null : src.FindSymbol(id);
                value = marker == null || des == null ? 0 : des.Add(marker);
                idAntitheses.Add(id, value);
            }
            return value;
        }

        private static void ForEachSymbol(SymbolGroup group, System.Action<Symbol> action)
        {
            if (group == null) return;
            for (int i = 0; i < group.Count; i++) action(group[i]);
            if (group.ChildGroups == null) return;
            for (int i = 0; i < group.ChildGroups.Count; i++) ForEachSymbol(group.ChildGroups[i], action);
        }
    }
}
