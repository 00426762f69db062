/*
 * Opens the binary table files that readers load and parses Excel's XML spreadsheet format into
 * rows of named cells. An instance handles one file at a time: BeginReaderBinary or
 * BeginWriteBinary opens a stream and exposes it through br or bw, the caller reads or writes its
 * rows, and End closes everything. ms_lanConfig names a folder segment that BeginWriteBinary drops
 * from output paths.
 */
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using System;
using System.Xml;
using alvatro;

public class XmlDataUtility
{
    public static string ms_lanConfig = string.Empty;
    public static string ms_targetPath;
    public BinaryReader br { get; protected set; }
    public BinaryWriter bw { get; protected set; }

    string m_file;
    Stream m_fs;

    /// <summary>
    /// The table path is appended to Util.DataPath; a missing file logs an error and returns null
    /// rather than throwing.
    /// </summary>
    public BinaryReader BeginReaderBinary(string strFile)
    {
        m_file = strFile;

        string path = string.Empty;
        path += Util.DataPath;
        string filePath = path + strFile;
        if (!System.IO.File.Exists(filePath))
        {
            DebugerLog.LogError("CAN NOT BE FOUND:" + filePath);
            return null;
        }
        m_fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read);
        if (m_fs == null)
        {
            DebugerLog.LogError("CAN NOT BE OPEN:" + filePath);
            return null;
        }
        br = new BinaryReader(m_fs);
        return br;
    }

    /// <summary>
    /// 把Excel 转为 XmlDocument
    /// </summary>
    /// <param name="saveRoot">二进制保存目录</param>
    /// <param name="strFile">XML文件名称(不含后缀)</param>
    public XmlDocument BeginWriteBinary(string saveRoot, string strFile)
    {
        m_file = strFile.Replace("/ResXML/", "Table/");
        m_file = m_file.Replace(ms_lanConfig + "/", string.Empty);

        XmlDocument doc = new XmlDocument();
        doc.Load(Application.dataPath + strFile + ".xml");

        string saveFile = saveRoot + m_file + ".bin";

        if (System.IO.File.Exists(saveFile))
        {
            System.IO.File.Delete(saveFile);
        }

        m_fs = new FileStream(saveFile, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
        if (m_fs == null)
        {
            DebugerLog.LogError("CAN NOT BE CREATE:" + saveFile);
            return null;
        }
        bw = new BinaryWriter(m_fs);
        return doc;
    }

    #region OfficeExcelXML
    /// <summary>
    /// Picks the worksheet whose ss:Name matches, the last one if several do, and returns the Row
    /// list of its first Table that has any rows. Returns null when there is no worksheet or no
    /// matching Table.
    /// </summary>
    public static XmlNodeList GetMSORows(XmlDocument xmlDoc, string sheetName)
    {
        XmlNodeList worksheets = xmlDoc.GetElementsByTagName("Worksheet");
        if (worksheets.Count == 0)
        {
            return null;
        }

        XmlNodeList tables = null;

        foreach (XmlElement ws in worksheets)
        {
            string wsname = ws.GetAttribute("ss:Name");

            if (wsname == sheetName)
            {
                tables = ws.GetElementsByTagName("Table");
            }
        }

        if (tables == null || tables.Count <= 0)
        {
            return null;
        }
        XmlNodeList rows = null;
        foreach (XmlElement tb in tables)
        {
            rows = tb.GetElementsByTagName("Row");
            if (rows.Count > 0)
            {
                break;
            }
        }
        return rows;
    }

    /// <summary>
    /// The first row supplies the keys and each later row becomes one dictionary; fewer than two
    /// rows give an empty list.
    /// </summary>
    public static List<Dictionary<string, string>> GetMSORowsEx(XmlDocument xmlDoc, string sheetName)
    {
        XmlNodeList rows = GetMSORows(xmlDoc, sheetName);
        List<Dictionary<string, string>> datas = new List<Dictionary<string, string>>();

        if (rows == null || rows.Count <= 1)
        {
            return datas;
        }

        // Parse Header.
        List<string> keys = new List<string>();
        XmlNode headerNode = rows.Item(0); 
        XmlNodeList headerCells = (headerNode as XmlElement).GetElementsByTagName("Cell");
        // Header keys are read left to right and stop at the first empty cell, so columns after a
        // blank header cell are ignored.
        for (XmlElement cell = headerCells.Item(0) as XmlElement; cell != null; cell = cell.NextSibling as XmlElement)
        {
            if (string.IsNullOrEmpty(cell.InnerText))
            {
                break;
            }

            keys.Add(cell.InnerText);
        }    

        int cellIndex = 0;
        for (int k = 1; k < rows.Count; k++)
        {
            Dictionary<string, string> entity = new Dictionary<string, string>();
            XmlNode rowNode = rows.Item(k); 
            XmlNodeList cells = (rowNode as XmlElement).GetElementsByTagName("Cell");
            cellIndex = 0;
            for (XmlElement cell = cells.Item(cellIndex) as XmlElement; cell != null; cell = cell.NextSibling as XmlElement)
            {
                // ss:Index is the 1-based column of a cell that follows skipped empty ones, and
                // the gap is filled with empty strings. Example: with keys A, B, C, D, a plain
                // cell then one with ss:Index 4 gives A the first text, B and C "", and D the
                // second text.
                string owsIndex = cell.GetAttribute("ss:Index");
                if (owsIndex != string.Empty)
                {
                    int index = int.Parse(owsIndex);
                    for (; cellIndex < index - 1 && cellIndex < keys.Count; )
                    {
                        entity[keys[cellIndex]] = string.Empty;
                        cellIndex++;
                    }
                    if (cellIndex >= keys.Count)
                    {
                        break;
                    }
                    entity[keys[cellIndex]] = cell.InnerText;
                    cellIndex++;
                }
                else
                {
                    // Cells beyond the number of header keys are dropped.
                    if (cellIndex >= keys.Count)
                    {
                        break;
                    }
                    entity[keys[cellIndex]] = cell.InnerText;
                    cellIndex++;
                }
            }         

            // Trailing columns missing from the row get empty strings, so each dictionary holds
            // every key.
            for (; cellIndex < keys.Count; cellIndex++)
            {
                entity[keys[cellIndex]] = string.Empty;
            }

            datas.Add(entity);
        }
        
        return datas;
    }
    #endregion
    /// <summary>
    /// Closes the file stream first, then the reader or writer wrapping it; br and bw still refer
    /// to the closed objects afterwards.
    /// </summary>
    public void End()
    {
        if (null != m_fs)
        {
            m_fs.Close();
            m_fs.Dispose();
            m_fs = null;
        }

        if (null != br)
        {
            br.Close();
        }

        if (null != bw)
        {
            bw.Close();
        }
    }
}
