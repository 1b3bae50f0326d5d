/*
 * Routes incoming messages by a 16-bit id to at most one IMsgHandler plus a list of typed
 * delegates. The manager also records one CLR type per id, the type given by the first
 * registration of either kind, and GetMessageType hands it back. HandleMsg runs the single handler
 * first, then each delegate in the order it was registered. Both wrapper kinds cast the untyped
 * message to their type parameter, and on a mismatch they log the expected type name instead of
 * calling anything.
 */
using System;
using System.Collections.Generic;

namespace Network
{
    public abstract class IMsgHandler
    {
        public abstract void Execute(object msg);
    }

    /// <summary>
    /// Execute is sealed so every subclass gets the cast-and-check step; a null msg also fails the
    /// as-cast and takes the logging branch.
    /// </summary>
    public abstract class MsgHanderTemplate<T> : IMsgHandler where T : class
    {
        public abstract void HandleMsg(T msg);

        public sealed override void Execute(object msg)
        {
            T tMsg = msg as T;
            if (tMsg != null)
            {
                HandleMsg(tMsg);
            }
            else
            {
                Type type = typeof(T);
                LogModule.LogDebug("Handle Msg Error,ExpectType:" + type.Name);
            }
        }
    }

    abstract class DelegateOwner
    {
        public abstract void Execute(object msg);
    }


    /// <summary>
    /// Holds one typed delegate; if the cast succeeds but delHandler is null, the message is
    /// dropped without a log line.
    /// </summary>
    class DelegateOwnerTemplate<T> : DelegateOwner where T : class
    {
        public HandleMsgDelegate<T> delHandler;

        public override void Execute(object msg)
        {
            T tMsg = msg as T;
            if (tMsg != null)
            {
                if (delHandler != null)
                {
                    delHandler(tMsg);
                }
            }
            else
            {
                Type type = typeof(T);
                LogModule.LogDebug("Handle Msg Error,ExpectType:" + type.Name);
            }
        }
    }

    public class MessageHandlerMgr
    {
        /// <summary>
        /// One handler per id; the first registration wins.
        /// </summary>
        private Dictionary<Int16, IMsgHandler> m_MessageHandlerList = new Dictionary<Int16, IMsgHandler>();
        /// <summary>
        /// Per-id delegate lists; an id is removed once its list becomes empty.
        /// </summary>
        private Dictionary<Int16, List<DelegateOwner>> m_DelHandlerList = new Dictionary<Int16, List<DelegateOwner>>();
        /// <summary>
        /// Filled only on the first registration for an id and never cleared by either Remove
        /// method.
        /// </summary>
        private Dictionary<Int16, Type> m_MessageTypeList = new Dictionary<Int16, Type>();

        /// <summary>
        /// A null msgHandler is ignored entirely, so neither the type nor the handler is recorded.
        /// </summary>
        public void RegisterMsgHandler<T>(Int16 messageId, IMsgHandler msgHandler) where T : class
        {
            if (msgHandler != null)
            {
                if (!m_MessageTypeList.ContainsKey(messageId))
                {
                    m_MessageTypeList.Add(messageId, typeof(T));
                }

                if (!m_MessageHandlerList.ContainsKey(messageId))
                {
                    m_MessageHandlerList[messageId] = msgHandler;
                }
                else
                {
                    LogModule.LogDebug("Already has a message handlder for message {0}", messageId);
                }
            }
        }

        public void RegisterDelegate<T>(Int16 messageId, HandleMsgDelegate<T> delHandler) where T : class
        {
            if (delHandler != null)
            {
                // Stays true only if the id already had both a type and a delegate list; otherwise
                // the list is new and the duplicate scan is skipped.
                bool bHadKey = true;
                if (!m_MessageTypeList.ContainsKey(messageId))
                {
                    bHadKey = false;
                    m_MessageTypeList.Add(messageId, typeof(T));
                }

                if (!m_DelHandlerList.ContainsKey(messageId))
                {
                    bHadKey = false;
                    List<DelegateOwner> tmpList = new List<DelegateOwner>();
                    m_DelHandlerList.Add(messageId, tmpList);
                }

                if (bHadKey)
                {
                    foreach (DelegateOwner owner in m_DelHandlerList[messageId])
                    {
                        // Only wrappers built for the same T are compared; entries of other types
                        // under this id are skipped.
                        DelegateOwnerTemplate<T> dTmpOwner = owner as DelegateOwnerTemplate<T>;

                        if (dTmpOwner == null)
                        {
                            continue;
                        }

                        // Delegate equality means the same method on the same target, so
                        // registering an identical delegate twice is a no-op.
                        if (dTmpOwner.delHandler == delHandler)
                        {
                            return;
                        }
                    }
                }

                DelegateOwnerTemplate<T> dOwner = new DelegateOwnerTemplate<T>();
                dOwner.delHandler = delHandler;
                m_DelHandlerList[messageId].Add(dOwner);
            }
        }

        /// <summary>
        /// The cast keeps the low 16 bits, e.g. 40000 becomes -25536, so large ids land on a
        /// different key.
        /// </summary>
        public void RegisterDelegate<T>(UInt32 messageId, HandleMsgDelegate<T> delHandler) where T : class
        {
            RegisterDelegate<T>((Int16)messageId, delHandler);
        }

        /// <summary>
        /// Clears only the single handler; delegates and the recorded type for the id remain.
        /// </summary>
        public void RemoveMsgHandler(Int16 messageId)
        {
            if (m_MessageHandlerList.ContainsKey(messageId))
            {
                m_MessageHandlerList.Remove(messageId);
            }
        }

        public void RemoveDelegate<T>(Int16 messageId, HandleMsgDelegate<T> delHandler) where T : class
        {
            if (m_DelHandlerList.ContainsKey(messageId))
            {
                List<DelegateOwner> delList = m_DelHandlerList[messageId];

                for (int i = 0; i < delList.Count; i++)
                {
                    DelegateOwnerTemplate<T> itemTmp = delList[i] as DelegateOwnerTemplate<T>;

                    if (itemTmp == null)
                    {
                        continue;
                    }

                    // Matching compares the delegate type and its Target object, not the method,
                    // so any delegate of the same T bound to the same object counts as a match.
                    if (itemTmp.delHandler != null && delHandler != null &&
                        itemTmp.delHandler.GetType() == delHandler.GetType() &&
                        itemTmp.delHandler.Target == delHandler.Target)
                    {
                        delList.Remove(itemTmp);
                        if (delList.Count == 0)
                        {
                            // Dropping the empty list makes HandleMsg skip the id and lets a later
                            // RegisterDelegate build a fresh list.
                            m_DelHandlerList.Remove(messageId);
                        }
                    }
                }
            }
        }

        public Type GetMessageType(Int16 sMessage)
        {
            Type tp = null;
            // An unknown id leaves tp as null, so callers receive null rather than an exception.
            m_MessageTypeList.TryGetValue(sMessage, out tp);

            return tp;
        }

        /// <summary>
        /// An id with neither a handler nor delegates is ignored; Count is re-read on each pass of
        /// the delegate loop.
        /// </summary>
        public void HandleMsg(Int16 nMessageId, object msg)
        {
            if (m_MessageHandlerList.ContainsKey(nMessageId))
            {
                IMsgHandler iHandler = m_MessageHandlerList[nMessageId];
                iHandler.Execute(msg);
            }

            if (m_DelHandlerList.ContainsKey(nMessageId))
            {
                List<DelegateOwner> delHandlerList = m_DelHandlerList[nMessageId];
                for (int i = 0; i < delHandlerList.Count; ++i)
                {
                    delHandlerList[i].Execute(msg);
                }
            }
        }

        public void Init()
        {

        }
    }
}
