/*
 * Keeps purchase records in a JSON file under Application.persistentDataPath and caches them in a
 * list that is loaded on first use. Every public method first calls ReadFromDisk, which fills
 * Datas from the file once per instance, then finds the record whose productid and orderid both
 * match. RecordData, UpdateData and RemoveData change the list and then rewrite the whole file
 * through SaveToDisk, while the two query methods only read. Me is a single instance created with
 * the class, so every caller that uses it shares one cache.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 记录购买数据
/// </summary>
public class PurchaseRecorder
{
    /// <summary>
    /// One purchase as stored. Each field is written under a JSON key of the same name, and the
    /// pair productid plus orderid is what every lookup uses to tell records apart.
    /// </summary>
    public class PurchaseRecordData
    {
        public string productid = string.Empty;             //产品ID
        public string gameid = string.Empty;                //游戏ID
        public string userid = string.Empty;                //玩家ID
        public string actorid = string.Empty;               //角色ID
        public string orderid = string.Empty;               //订单号
        public string receipt = string.Empty;               //凭证
        public string time = string.Empty;                  //时间
        public string sign = string.Empty;                  //验单数据
    }

    //私有成员
    private static PurchaseRecorder _me = new PurchaseRecorder();
    /// <summary>
    /// Null until the first ReadFromDisk, and never null after it; SaveToDisk writes from this
    /// list.
    /// </summary>
    private List<PurchaseRecordData> Datas;
    public const string PurchaseRecorderFileName = "PurchaseRecorderFile";

    //公开属性
    public static PurchaseRecorder Me { get { return _me; } }

    public PurchaseRecorder()
    {
    }

    // 读盘
    void ReadFromDisk()
    {
        // The file is loaded only once, so later changes exist only in this list until the next
        // save writes them out.
        if (Datas != null)
        {
            // 已有数据
            return;
        }

        // The list is created before any reading, so each early return below still leaves an empty
        // list rather than null.
        Datas = new List<PurchaseRecordData>();
        string content = null;
        try
        {
            // If the file is missing or unreadable, the call throws and the store starts with no
            // records.
            content = System.IO.File.ReadAllText(Application.persistentDataPath + "/" + PurchaseRecorderFileName);
        }
        catch (System.Exception)
        {
            return;
        }
        if (string.IsNullOrEmpty(content))
        {
            return;
        }
        calrivioLogUtil.DLog("PurchaseRecorder.ReadFromDisk : \n" + content);
        LitJson.JsonData arrData = null;
        try
        {
            arrData = LitJson.JsonMapper.ToObject(content);
        }
        catch (System.Exception ex)
        {
            calrivioLogUtil.GError("PurchaseRecorder.ReadFromDisk JsonMapper.ToObject FAILED : \n" + content + "\n" + ex.Message);
            return;
        }
        // The file must hold a JSON array of objects; any other top-level value is logged and the
        // list stays empty.
        if (!arrData.IsArray)
        {
            calrivioLogUtil.GError("PurchaseRecorder.ReadFromDisk JsonData.IsArray false : \n" + content);
            return;
        }
        if (arrData.Count == 0)
        {
            return;
        }
        // Each listed key must hold a string.
        foreach (LitJson.JsonData data in arrData)
        {
            PurchaseRecordData item = new PurchaseRecordData();
            item.productid = (string)data["productid"];
            item.gameid = (string)data["gameid"];
            item.userid = (string)data["userid"];
            item.actorid = (string)data["actorid"];
            item.orderid = (string)data["orderid"];
            item.receipt = (string)data["receipt"];
            item.time = (string)data["time"];
            // sign is optional: records written without that key load with an empty sign.
            item.sign = data.Keys.Contains("sign") ? (string)data["sign"] : string.Empty;
            Datas.Add(item);
        }
    }

    // 写盘
    bool SaveToDisk()
    {
        // Null means nothing has been loaded yet, so there is nothing to write and the call
        // reports success.
        if (Datas == null)
        {
            return true;
        }
        try
        {
            LitJson.JsonData fulldata = new LitJson.JsonData();
            fulldata.SetJsonType(LitJson.JsonType.Array);
            for (int i = 0; i < Datas.Count; i++)
            {
                PurchaseRecordData it = Datas[i];
                LitJson.JsonData item = new LitJson.JsonData();
                item.SetJsonType(LitJson.JsonType.Object);
                item["productid"] = it.productid;
                item["gameid"] = it.gameid;
                item["userid"] = it.userid;
                item["actorid"] = it.actorid;
                item["orderid"] = it.orderid;
                item["receipt"] = it.receipt;
                item["time"] = it.time;
                item["sign"] = it.sign;
                fulldata.Add(item);
            }
            // The whole list replaces the file; for example, two records give a two-element array
            // of eight-key objects.
            string content = fulldata.ToJson();
            System.IO.File.WriteAllText(Application.persistentDataPath + "/" + PurchaseRecorderFileName, content);
            calrivioLogUtil.DLog("PurchaseRecorder.SaveToDisk : \n" + content);
        }
        catch (System.Exception ex)
        {
            calrivioLogUtil.GError("PurchaseRecorder.SaveToDisk FAILED : " + ex.Message);
            // The list in memory still holds the change, so the next successful save writes it.
            return false;
        }
        return true;
    }

    //参数:* productid, * orderid
    public bool RecordData(PurchaseRecordData data)
    {
        ReadFromDisk();
        // The same orderid under another productid counts as a different record.
        int index = Datas.FindIndex(delegate (PurchaseRecordData item) { return (item.productid == data.productid && item.orderid == data.orderid); });
        if (index >= 0)
        {
            // A duplicate key replaces the stored object whole; fields are not merged.
            Datas[index] = data;
            calrivioLogUtil.GError("PurchaseRecorder.RecordData alread has data : " + data.productid + " , " + data.orderid);
        }
        else
        {
            Datas.Add(data);
        }
        // The result reports only whether the file write worked; the list has changed either way.
        return SaveToDisk();
    }

    //参数:* productid, * orderid
    public PurchaseRecordData QueryData(string productid, string orderid)
    {
        ReadFromDisk();
        int index = Datas.FindIndex(delegate (PurchaseRecordData item) { return (item.productid == productid && item.orderid == orderid); });
        if (index < 0)
        {
            return null;
        }
        else
        {
            // This is the cached object itself, so edits to it reach disk on the next save.
            return Datas[index];
        }
    }

    //参数:* productid, * orderid
    public PurchaseRecordData UpdateData(PurchaseRecordData data)
    {
        ReadFromDisk();
        int index = Datas.FindIndex(delegate (PurchaseRecordData item) { return (item.productid == data.productid && item.orderid == data.orderid); });
        if (index < 0)
        {
            return null;
        }

        PurchaseRecordData it = Datas[index];
        // Objects are compared by reference. If the caller passes back the object it got from
        // QueryData, its edits are already in the list, and only the save below is needed.
        if (data != it)
        {
            // Only non-empty fields overwrite. For example, data with receipt "r2" and an empty
            // time and sign changes only the stored receipt.
            if (string.IsNullOrEmpty(data.receipt) == false)
            {
                it.receipt = data.receipt;
            }
            if (string.IsNullOrEmpty(data.time) == false)
            {
                it.time = data.time;
            }
            if (string.IsNullOrEmpty(data.sign) == false)
            {
                it.sign = data.sign;
            }
            Datas[index] = it;
        }
        // The save result is not checked, so the record is returned even if the write failed.
        SaveToDisk();
        return it;
    }

    //参数:* productid, * orderid
    public void RemoveData(PurchaseRecordData data)
    {
        ReadFromDisk();
        int index = Datas.FindIndex(delegate (PurchaseRecordData item) { return (item.productid == data.productid && item.orderid == data.orderid); });
        if (index < 0)
        {
            return;
        }
        Datas.RemoveAt(index);
        SaveToDisk();
    }

    public PurchaseRecordData[] QueryAllData()
    {
        ReadFromDisk();
        // The array is a new copy of the list, but its elements are the cached objects.
        return Datas.ToArray();
    }

};
