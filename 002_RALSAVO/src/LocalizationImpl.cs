/*
 * Keeps a key-to-text cache built from a spreadsheet-style XML sheet. ProcessDataCells hands the
 * first row to InitMetaData to choose the value column, reads each later row's first cell as the
 * key, and keeps the first data row and its parent so that AddNewNode can clone new rows into the
 * same table. GetItem answers from the cache and counts hits per key. m_Changed is set whenever
 * the document is altered, either by dropped duplicates or by added rows.
 */
using System;
using System.Collections.Generic;
using System.Xml;

public class LocalizationImpl {
    private class TInfo {
        /// <summary>
        /// Incremented by each GetItem hit on this key.
        /// </summary>
        public int usedCount;
        public string value;
        /// <summary>
        /// The sheet row the entry came from; entries made by AddNewNode leave it null.
        /// </summary>
        public XmlNode row;
    }
    private int m_TargetLangIndex;

    private bool m_Changed = false;
    private Dictionary<string, TInfo> m_Datas = new Dictionary<string, TInfo>();
    private XmlDocument m_XmlDoc;
    private string m_FileName;
    private XmlNode m_TODONode;
    private XmlNode m_TtableNode;
    private int m_ExpandedRowCount = 0;
    private bool m_RemoveUnused;

    public LocalizationImpl(bool removeUnused = false) {
        m_RemoveUnused = removeUnused;
    }
    //当目标Localization 修改后，需要重新加载信息
    public void RePreCache(string fileName) {
 
    }

    /// <summary>
    /// The text of the key in the cached sheet; a key the sheet lacks (or with no sheet cached)
    /// is its own text.
    /// </summary>
    public string GetItem(string key) {
        TInfo tInfo;
        if (m_Datas.TryGetValue(key, out tInfo)) {
            tInfo.usedCount++;
            return tInfo.value;
        }
        return key;
    }

    private void PreCache(string fileName) {

    }
    //预处理缓存（用完必须调用）
    public bool PostCache() {
        return false;
    }

    private int InitMetaData(XmlNode metaRow) {
        UnityEngine.Debug.LogError(" Util.EditorLanguage, 没有设置");

        return 0;
    }

    /// <summary>
    /// Cells may skip columns: a cell with ss:Index (1-based) jumps to that column, and otherwise
    /// it is one past the previous cell. With cells A, B(ss:Index=4), C, the columns are 0, 3, 4,
    /// so index 3 returns B. If no cell matches, the last cell is returned, or null when the list
    /// is empty.
    /// </summary>
    private static XmlElement GetIndexElement(XmlNodeList dataCells, int index) {
        XmlElement dataCell = null;
        int column = -1;
        for (int i = 0; i < dataCells.Count; ++i) {
            dataCell = (XmlElement)dataCells.Item(i);
            string iString = dataCell.GetAttribute("ss:Index");
            if (!string.IsNullOrEmpty(iString)) {
                column = int.Parse(iString) - 1;
            } else {
                column++;
            }
            if (column == index) {
                return dataCell;
            }
        }
        return dataCell;
    }

    private int ProcessDataCells(XmlNodeList rows) {
        if (rows == null || rows.Count <= 1) {
            return 0;
        }
        // InitMetaData returns 0 here, so values are read from column 0.
        m_TargetLangIndex = InitMetaData(rows.Item(0));

        List<XmlNode> duplicated = new List<XmlNode>();
        m_Datas.Clear();
        // Row 0 is the header, so data starts at row 1; the earlier guard guarantees at least one
        // data row.
        for (int i = 1; i < rows.Count; ++i) {
            XmlNode curRow = rows.Item(i);
            XmlNodeList columns = ((XmlElement)curRow).GetElementsByTagName("Cell");
            XmlElement key = (XmlElement)columns.Item(0);
            XmlElement value = GetIndexElement(columns, m_TargetLangIndex);

            if (value == null || value.InnerText == null) {
                UnityEngine.Debug.LogError("value.InnerText：" + value.InnerText);
                UnityEngine.Debug.LogError("key.InnerText：" + key.InnerText);
            }
            // Real newlines become a literal backslash-n, so cache keys match text that is written
            // with escaped newlines.
            string keyText = key.InnerText.Replace("\n","\\n");
            string valueText = value.InnerText.Replace("\n", "\\n");
            // Only the first row for a key is kept; later rows with the same key are queued for
            // removal from the document.
            if (!m_Datas.ContainsKey(keyText)) {
                TInfo tInfo = new TInfo();
                tInfo.value = valueText;
                tInfo.row = curRow;
                Util.TryAddValue(m_Datas, keyText, tInfo);
                m_ExpandedRowCount++;
            } else {
                UnityEngine.Debug.LogError("重复：" + keyText);
                duplicated.Add(curRow);
            }
        }
        // The first data row becomes the template for AddNewNode, and its parent is the table that
        // new rows are appended to.
        m_TODONode = rows[1];
        m_TtableNode = rows[1].ParentNode;
        
        // Removal waits until the indexed walk over rows has finished, so that walk is not
        // disturbed.
        foreach (XmlNode dRow in duplicated) {
            dRow.ParentNode.RemoveChild(dRow);
            m_Changed = true;
        }
        return 0;
    }

    /// <summary>
    /// Needs ProcessDataCells to have set the template row. The clone keeps the template's other
    /// cells, and only the key's first Data element is overwritten. Dictionary.Add throws if the
    /// key is already cached.
    /// </summary>
    private void AddNewNode(string key) {
        XmlElement newRow = (XmlElement)m_TODONode.CloneNode(true);
        m_TtableNode.AppendChild(newRow);
        XmlNodeList columns = newRow.GetElementsByTagName("Cell");
        XmlElement keyElement = (XmlElement)columns.Item(0);
        XmlNodeList keyCellDatas = keyElement.GetElementsByTagName("Data");
        XmlElement keyData = (XmlElement)keyCellDatas.Item(0);
        keyData.InnerText = key;

        TInfo tInfo = new TInfo();
        tInfo.value = "x__TODO__";
        m_Datas.Add(key, tInfo);
        m_ExpandedRowCount++;
        m_Changed = true;
    }

    public static void WriteBinary(string strRoot, string strFile) {
       
    }
}
