/*
 * Holds the game's data tables as fields and fills them from protobuf byte assets. LoadAllInfoes
 * loads them one after another on the calling thread. For each table it creates the config if
 * missing and deserializes DataConfigs/<config name>.bytes into it through a shared AOTDataConfig
 * serializer. itemConfig1 reuses the ItemConfig type but reads a separately named asset. A missing
 * asset is skipped silently, while a failed deserialization is logged and rethrown.
 */
using UnityEngine;
using System.IO;
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using UnityEngine.Events;

[ExecuteInEditMode]
public class GameContents : Singleton<GameContents> {
    public GameContent.Config.AudioConfig audioConfig;
    public GameContent.Config.SceneConfig sceneConfig;
    public GameContent.Config.ItemConfig itemConfig;
    /// <summary>
    /// Same type as itemConfig, but loaded from its own asset in LoadAllInfoes.
    /// </summary>
    public GameContent.Config.ItemConfig itemConfig1;
    public GameContent.Config.StrDefConfig strDefConfig;
    public GameContent.Config.CommonConfig commonConfig;
    public GameContent.Config.SynRankDefConfig synRankConfig;
    public GameContent.Config.SafetyCheckItemDefConfig safetyCheckItemDefConfig;
    public GameContent.Config.ProfessionalNameConfig professionalNameConfig;
    public GameContent.Config.GameMainCharacterPositionConfig gameMainCharacterPositionConfig;
    public GameContent.Config.TaskImformationConfig taskImformationConfig;
    public GameContent.Config.TaskImformationShareConfig taskImformationShareConfig;
    public GameContent.Config.ScoreMallConfig scoreMallConfig;
    public GameContent.Config.LotteryMapConfig lotteryMapConfig;
    public GameContent.Config.AppItemConfig appItemConfig;


    public void Initialize()
    {
        LoadAllInfoes();
    }

    public void LoadAllInfoes()
    {

        LogModule.LogDebug("GameContents::LoadAllInfoes Begin");
        LoadDataConfigAsyn(ref audioConfig, null);
        LoadDataConfigAsyn(ref sceneConfig, null);
        LoadDataConfigAsyn(ref itemConfig, null);
        LoadDataConfigAsyn(ref strDefConfig, null);
        LoadDataConfigAsyn(ref commonConfig, null);
        LoadDataConfigAsyn(ref synRankConfig, null);
        LoadDataConfigAsyn(ref safetyCheckItemDefConfig, null);
        LoadDataConfigAsyn(ref professionalNameConfig, null);
        LoadDataConfigAsyn(ref gameMainCharacterPositionConfig, null);
        LoadDataConfigAsyn(ref taskImformationConfig, null);
        LoadDataConfigAsyn(ref taskImformationShareConfig, null);
        LoadDataConfigAsyn(ref scoreMallConfig, null);
        LoadDataConfigAsyn(ref appItemConfig, null);
        LoadDataConfigAsyn(ref lotteryMapConfig, null);

        // Built only while unset, unlike the fields above, which are read again even when already
        // assigned.
        if (itemConfig1 == null)
        {
            itemConfig1 = new GameContent.Config.ItemConfig();
            ReadPbDataConfig(itemConfig1, "ItemType1");
        }
        LogModule.LogDebug("GameContents::LoadAllInfoes end");
    }

    /// <summary>
    /// The ref lets a null field be replaced by a new T that stays on the caller's field, while an
    /// existing instance is loaded in place.
    /// </summary>
    public static void LoadDataConfigAsyn<T>(ref T config, UnityAction del = null) where T : BaseConfig, new()
    {
        if (config == null)
            config = new T();

        ReadPbDataConfig(config);
    }

    private static readonly AOTDataConfig s_AotDataConfig = new AOTDataConfig();

    private static void ReadPbDataConfig(BaseConfig config, UnityAction del = null)
    {
        // The path comes from the config's own name. For example, the name Item gives
        // DataConfigs/Item.bytes.
        var ta = ResManager.LoadAsset<TextAsset>("DataConfigs/" + config.name + ".bytes");

        // A missing asset leaves the config as constructed and writes no log.
        if (!ta) return;

        var m = new MemoryStream(ta.bytes);
        try
        {
            // config.type tells the serializer which message class to build, and the result is
            // then passed to config.Load.
            var obj = (ProtoBuf.IExtensible)(object)s_AotDataConfig.Deserialize(m, null, config.type);
            m.Close();
            config.Load(obj);
            if (del != null)
                del();
        }
        catch (Exception)
        {
            LogModule.Error("ReadPBDataConfig failed! " + config + " " + config.name);
            // Rethrowing aborts LoadAllInfoes, so every config after the failing one stays
            // unloaded.
            throw;
        }
    }

    /// <summary>
    /// Same as the overload above but with an explicit asset name, although the failure log still
    /// prints config.name rather than this name.
    /// </summary>
    private static void ReadPbDataConfig(BaseConfig config, string name, UnityAction del = null)
    {
        var ta = ResManager.LoadAsset<TextAsset>("DataConfigs/" + name + ".bytes");

        if (!ta) return;

        var m = new MemoryStream(ta.bytes);
        try
        {
            var obj = (ProtoBuf.IExtensible)(object)s_AotDataConfig.Deserialize(m, null, config.type);
            m.Close();
            config.Load(obj);
            if (del != null)
                del();
        }
        catch (Exception)
        {
            LogModule.Error("ReadPBDataConfig failed! " + config + " " + config.name);
            throw;
        }
    }
}
