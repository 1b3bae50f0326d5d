/* Stand-in for the app's native C++ core (LogicCpp): a byte relay behind the exports that
 * CppInterface/LogicCppInterface.cs declares. It keeps the send queues of each network and the
 * queue to C#, and passes messages between them and the app server stand-in, which holds all the
 * logic. The cipher is the identity. Packets everywhere: [int16 size incl. header][int16 id][body],
 * little-endian. The handshake (6) carries the pairs pushed so far (CppMsg 4), as a
 * CppMsgKeyValuePairInfos, so that the server knows the install on every connect.
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

#define EXPORT __attribute__((visibility("default")))

#define MAX_NETWORKS 8
#define APP_MSG_RELAY 900 /* C# -> app server: [int16 CppMsgId][protobuf] */
#define APP_MSG_TO_CPP 901 /* app server -> C#: [int16 CppMsgId][protobuf] */
#define APP_MSG_ACCOUNT 902 /* app server -> native: UTF-8 box account */
#define APP_MSG_HANDSHAKE 6
#define CPP_MSG_PUSH_INFO 4 /* CppMsgKeyValuePair */
#define MAX_PUSHES 64
#define GAME_MSG_TICK 1012

typedef struct { uint8_t *p; int len, cap; } Queue;

typedef struct
{
	int bIsApp; /* bNeedMd5: the app (box) network frames its C# sends through SendArrayData */
	Queue send, conn, backup;
	int nSendSize, nConnSize; /* sizes last reported to C# */
} Network;

static Network g_nets[MAX_NETWORKS];
static int g_nNetCount = 0;
static int g_nEncryptorCount = 0;
static Queue g_toManaged;
static int g_nToManagedSize = 0;
static Queue g_infoReply;
static char g_szAccount[256] = "";
static Queue g_pushes[MAX_PUSHES]; /* the latest CppMsgKeyValuePair of each key, as pushed */
static int g_nPushCount = 0;

static void QueueReserve(Queue *q, int n)
{
	if (q->len + n > q->cap)
	{
		q->cap = (q->len + n) * 2;
		q->p = (uint8_t *)realloc(q->p, q->cap);
	}
}

static void QueueAppend(Queue *q, const void *data, int n)
{
	if (n <= 0)
		return;
	QueueReserve(q, n);
	memcpy(q->p + q->len, data, n);
	q->len += n;
}

/* Copies the first n bytes out and removes them. */
static void QueueTake(Queue *q, uint8_t *out, int n)
{
	if (n > q->len)
		n = q->len;
	if (n <= 0)
		return;
	memcpy(out, q->p, n);
	memmove(q->p, q->p + n, q->len - n);
	q->len -= n;
}

static void QueueFree(Queue *q)
{
	free(q->p);
	q->p = NULL;
	q->len = q->cap = 0;
}

static void PutInt16(Queue *q, int v)
{
	uint8_t b[2] = { (uint8_t)(v & 0xFF), (uint8_t)((v >> 8) & 0xFF) };
	QueueAppend(q, b, 2);
}

static int GetInt16(const uint8_t *p)
{
	return (int16_t)(p[0] | (p[1] << 8));
}

static void PutPacket(Queue *q, int id, const uint8_t *body, int n)
{
	PutInt16(q, n + 4);
	PutInt16(q, id);
	QueueAppend(q, body, n);
}

static void PutVarint(Queue *q, int n)
{
	do
	{
		uint8_t b = (uint8_t)((n & 0x7F) | (n > 0x7F ? 0x80 : 0));
		QueueAppend(q, &b, 1);
		n >>= 7;
	} while (n > 0);
}

/* The length of a field 1 (length-delimited) at the start of buf; *pos is set past its varint. */
static int GetField1Len(const uint8_t *buf, int nLen, int *pos)
{
	int nStrLen = 0, nShift = 0;
	*pos = 1;
	if (nLen < 2 || buf[0] != 0x0A)
		return -1;
	while (*pos < nLen && nShift < 28)
	{
		nStrLen |= (buf[*pos] & 0x7F) << nShift;
		nShift += 7;
		if ((buf[(*pos)++] & 0x80) == 0)
			break;
	}
	return *pos + nStrLen <= nLen ? nStrLen : -1;
}

/* A pair replaces the kept one with the same key (field 1, written first). */
static void KeepPush(const uint8_t *buf, int nLen)
{
	int nPos, nKeyLen = GetField1Len(buf, nLen, &nPos), i;
	if (nKeyLen < 0)
		return;
	for (i = 0; i < g_nPushCount; i++)
		if (g_pushes[i].len >= nPos + nKeyLen && memcmp(g_pushes[i].p, buf, nPos + nKeyLen) == 0)
			break;
	if (i == MAX_PUSHES)
		return;
	if (i == g_nPushCount)
		g_nPushCount++;
	g_pushes[i].len = 0;
	QueueAppend(&g_pushes[i], buf, nLen);
}

static Network *GetNet(int nNetIndex)
{
	return (nNetIndex >= 0 && nNetIndex < g_nNetCount) ? &g_nets[nNetIndex] : NULL;
}

static Network *FindNet(int bIsApp)
{
	for (int i = 0; i < g_nNetCount; i++)
		if (g_nets[i].bIsApp == bIsApp)
			return &g_nets[i];
	return NULL;
}

EXPORT void AppStart(void) {}
EXPORT void AppStart2(void) {}
EXPORT void Update(float fDeltaTime) { (void)fDeltaTime; }
EXPORT void AppPause(void) {}

EXPORT void AppDestory(void)
{
	for (int i = 0; i < g_nNetCount; i++)
	{
		QueueFree(&g_nets[i].send);
		QueueFree(&g_nets[i].conn);
		QueueFree(&g_nets[i].backup);
	}
	g_nNetCount = 0;
	QueueFree(&g_toManaged);
	QueueFree(&g_infoReply);
	for (int i = 0; i < g_nPushCount; i++)
		QueueFree(&g_pushes[i]);
	g_nPushCount = 0;
}

EXPORT int CreateNetWork(int bIsEncrypt, int bNeedMd5, int bBackupWhenUnConnect)
{
	(void)bIsEncrypt;
	(void)bBackupWhenUnConnect;
	if (g_nNetCount >= MAX_NETWORKS)
		return -1;
	memset(&g_nets[g_nNetCount], 0, sizeof(Network));
	g_nets[g_nNetCount].bIsApp = bNeedMd5 != 0;
	return g_nNetCount++;
}

/* The handshake goes out alone while GUIConnectServer.IsLogining; a stale one is dropped first.
 * Its body is a CppMsgKeyValuePairInfos of the kept pushes: field 1 once for each. */
EXPORT void OnConnectToAppServer(void)
{
	Network *net = FindNet(1);
	Queue body = { NULL, 0, 0 };
	uint8_t tag = 0x0A;
	if (net == NULL)
		return;
	for (int i = 0; i < g_nPushCount; i++)
	{
		QueueAppend(&body, &tag, 1);
		PutVarint(&body, g_pushes[i].len);
		QueueAppend(&body, g_pushes[i].p, g_pushes[i].len);
	}
	net->conn.len = 0;
	PutPacket(&net->conn, APP_MSG_HANDSHAKE, body.p, body.len);
	QueueFree(&body);
}

/* Ids below 1000 go to the app server wrapped in a 900; game ids go to the game server as they are. */
EXPORT void SendReqToCpp(int16_t sMsgType, uint8_t *buf, int16_t sLen)
{
	Network *net = FindNet(sMsgType < 1000);
	if (net == NULL)
		return;
	if (sMsgType == CPP_MSG_PUSH_INFO)
		KeepPush(buf, sLen);
	if (sMsgType < 1000)
	{
		PutInt16(&net->send, sLen + 6);
		PutInt16(&net->send, APP_MSG_RELAY);
		PutInt16(&net->send, sMsgType);
		QueueAppend(&net->send, buf, sLen);
	}
	else
	{
		PutPacket(&net->send, sMsgType, buf, sLen);
	}
}

EXPORT int GetReqBufSize(void)
{
	g_nToManagedSize = g_toManaged.len;
	return g_nToManagedSize;
}

EXPORT void GetReqFromCpp(uint8_t *buf)
{
	QueueTake(&g_toManaged, buf, g_nToManagedSize);
	g_nToManagedSize = 0;
}

EXPORT int GetEncryptorIndex(void) { return g_nEncryptorCount++; }

EXPORT int CreateEncryptor(int nEncryptorIndex, uint32_t key1, uint32_t key2)
{
	(void)key1;
	(void)key2;
	return nEncryptorIndex >= 0 ? nEncryptorIndex : g_nEncryptorCount++;
}

EXPORT void ReleaseEncryptor(int nEncryptorIndex) { (void)nEncryptorIndex; }
EXPORT void Encrypt(int nEncryptorIndex, uint8_t *buf, int nLen) { (void)nEncryptorIndex; (void)buf; (void)nLen; }
EXPORT void Decrypt(int nEncryptorIndex, uint8_t *buf, int nLen) { (void)nEncryptorIndex; (void)buf; (void)nLen; }
EXPORT void ChangeEncryptorCode(int nEncryptorIndex, uint32_t dwCode) { (void)nEncryptorIndex; (void)dwCode; }

static void PutStrInfo(Queue *q, const char *str)
{
	uint8_t tag = 0x0A; /* field 1, length-delimited */
	QueueAppend(q, &tag, 1);
	PutVarint(q, (int)strlen(str));
	QueueAppend(q, str, (int)strlen(str));
}

/* The request is a CppMsgStrInfo whose first entry names the query; so is the reply. */
EXPORT int16_t GetInfoReq(uint8_t *buf, int16_t nLen)
{
	char szQuery[64] = "";
	int nPos, nStrLen = GetField1Len(buf, nLen, &nPos);
	if (nStrLen >= 0 && nStrLen < (int)sizeof(szQuery))
		memcpy(szQuery, buf + nPos, nStrLen);
	g_infoReply.len = 0;
	if (strcmp(szQuery, "GetCurrBoxAccount") == 0)
		PutStrInfo(&g_infoReply, g_szAccount);
	else if (strcmp(szQuery, "GetCameraStatus") == 0)
		PutStrInfo(&g_infoReply, "3");
	else if (strcmp(szQuery, "OpenSystemSetDlg") == 0)
		PutStrInfo(&g_infoReply, "false");
	else if (strcmp(szQuery, "CheckIsPassportExistAndValid") == 0)
		PutStrInfo(&g_infoReply, "true");
	else if (strcmp(szQuery, "GetNetWorkState") == 0)
		PutStrInfo(&g_infoReply, "1");
	return (int16_t)g_infoReply.len;
}

EXPORT void GetInfoReturn(uint8_t *buf)
{
	QueueTake(&g_infoReply, buf, g_infoReply.len);
}

EXPORT int GetSendNetMsgSize(int nNetIndex)
{
	Network *net = GetNet(nNetIndex);
	return net ? (net->nSendSize = net->send.len) : 0;
}

EXPORT void GetSendNetBuf(int nNetIndex, uint8_t *buf)
{
	Network *net = GetNet(nNetIndex);
	if (net)
		QueueTake(&net->send, buf, net->nSendSize);
}

EXPORT int GetSendNetMsgSize_ConnMsg(int nNetIndex)
{
	Network *net = GetNet(nNetIndex);
	return net ? (net->nConnSize = net->conn.len) : 0;
}

EXPORT void GetSendNetBuf_ConnMsg(int nNetIndex, uint8_t *buf)
{
	Network *net = GetNet(nNetIndex);
	if (net)
		QueueTake(&net->conn, buf, net->nConnSize);
}

/* Unclaimed packets stay with the managed handlers (the app's NetMsg replies, the game tick). */
EXPORT int HadRegNetMsgHandler(int nNetIndex, int16_t sMsgType)
{
	Network *net = GetNet(nNetIndex);
	if (net == NULL)
		return 0;
	if (net->bIsApp)
		return sMsgType == APP_MSG_TO_CPP || sMsgType == APP_MSG_ACCOUNT;
	return sMsgType >= 1000 && sMsgType != GAME_MSG_TICK;
}

EXPORT void HandleNetMsg(int nNetIndex, int16_t sMsgType, uint8_t *buf, int16_t sBufSize, int16_t nLen)
{
	Network *net = GetNet(nNetIndex);
	(void)sBufSize;
	if (net == NULL || nLen < 0)
		return;
	if (!net->bIsApp)
	{
		PutPacket(&g_toManaged, sMsgType, buf, nLen);
	}
	else if (sMsgType == APP_MSG_TO_CPP && nLen >= 2)
	{
		PutPacket(&g_toManaged, GetInt16(buf), buf + 2, nLen - 2);
	}
	else if (sMsgType == APP_MSG_ACCOUNT)
	{
		int n = nLen < (int)sizeof(g_szAccount) ? nLen : (int)sizeof(g_szAccount) - 1;
		memcpy(g_szAccount, buf, n);
		g_szAccount[n] = '\0';
	}
}

/* Called while disconnected: the queue waits in the backup until the handshake succeeds. */
EXPORT void BackupNetMsg(int nNetIndex)
{
	Network *net = GetNet(nNetIndex);
	if (net == NULL)
		return;
	QueueAppend(&net->backup, net->send.p, net->send.len);
	net->send.len = 0;
}

EXPORT void SendBackupNetMsg(int nNetIndex)
{
	Network *net = GetNet(nNetIndex);
	if (net == NULL || net->backup.len == 0)
		return;
	QueueAppend(&net->backup, net->send.p, net->send.len);
	net->send.len = 0;
	QueueAppend(&net->send, net->backup.p, net->backup.len);
	net->backup.len = 0;
}

EXPORT void ClearBackupNetMsg(int nNetIndex)
{
	Network *net = GetNet(nNetIndex);
	if (net)
		net->backup.len = 0;
}

EXPORT void SendArrayData(int nNetIndex, int16_t sMsgType, uint8_t *arrData, int16_t sDataSize)
{
	Network *net = GetNet(nNetIndex);
	if (net)
		PutPacket(&net->send, sMsgType, arrData, sDataSize);
}
