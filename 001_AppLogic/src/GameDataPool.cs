/*
 * Keeps one persistent GameObject that holds game data components. First access to Instance
 * creates it, Awake adds a ChatHistory and calls GameInit on every registered entry, and
 * ResetGameDataPool calls GameReset on each.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameDataPool : MonoBehaviour
{

    public static GameDataPool s_instance;
    public static GameDataPool Instance
    {
        get
        {
            if (s_instance == null)
            {
                GameObject root = new GameObject("GameDataPool");
                s_instance = root.AddComponent<GameDataPool>();
                // Kept across scene loads, so the chat history is not lost when a scene changes.
                DontDestroyOnLoad(root);
            }
            return s_instance;
        }
    }

    private List<IGameData> m_GameDatas = new List<IGameData> ();

    public ChatHistory chatHistory;

    public void Awake()
    {
        InitGameDataPool();
    }

    public void InitGameDataPool()
    {
        chatHistory = this.gameObject.AddComponent<ChatHistory>();
        m_GameDatas.Add(chatHistory);

        for (int index = 0; index < m_GameDatas.Count; ++index )
        {
            if (m_GameDatas[index] != null)
            {
                m_GameDatas[index].GameInit();
            }
        }
    }

    public void ResetGameDataPool()
    {
        for (int index = 0; index < m_GameDatas.Count; ++index)
        {
            if (m_GameDatas[index] != null)
            {
                m_GameDatas[index].GameReset();
            }
        }
    }
}
 
 /// <summary>
 /// Contract for pooled data: GameInit runs when the pool is built, and GameReset runs on each pool
 /// reset.
 /// </summary>
 public abstract class IGameData : MonoBehaviour
 {
	public abstract void GameInit();
    public abstract void GameReset();
 }
