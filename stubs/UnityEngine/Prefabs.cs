// Stand-in for the Unity engine: prefab files (plain JSON) and Instantiate's deep clone, standing in for the editor's wiring.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using UnityEngine.Events;

namespace UnityEngine.Internal
{
	/// <summary>
	/// A prefab file: {"name":..,"active":..,"components":[{"type":"Namespace.Class","fields":{"field":value},"onClick":"child/path:Method"}],"children":[..]}.
	/// A field value is a path to an object of the prefab ("child/path", "" for the object itself, "/path" from the root,
	/// ".." for the parent), "@path" for another asset, an array, {"field":value} for a [Serializable] class, or a plain value. An event key (onClick, onValueChanged,
	/// onEndEdit) names "path:Method" or "path:Method:argument", or an array of them. A serialized Unity object field of a
	/// script that the file leaves unset gets the child named after it, made when missing: a component field gets that
	/// component there, a GameObject field an empty child.
	/// </summary>
	static class Prefabs
	{
		const BindingFlags Fields = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		const int MaxDepth = 6;

		sealed class Context
		{
			internal Func<string, byte[]> m_Open;
			internal GameObject m_Root;
			internal readonly Dictionary<string, Object> m_Assets = new Dictionary<string, Object>();
			internal readonly List<KeyValuePair<Component, JsonElement>> m_Pending = new List<KeyValuePair<Component, JsonElement>>();
		}

		internal static GameObject Load(byte[] data, Func<string, byte[]> open)
		{
			using (var doc = JsonDocument.Parse(data, new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true }))
			{
				var ctx = new Context { m_Open = open };
				ctx.m_Root = Build(doc.RootElement, null, ctx);
				foreach (var p in ctx.m_Pending) Wire(p.Key, p.Value, ctx);
				foreach (var p in ctx.m_Pending) AutoWire(p.Key, 0, new List<Type>());
				return ctx.m_Root;
			}
		}

		internal static void SetFields(Object target, byte[] data, Func<string, byte[]> open)
		{
			using (var doc = JsonDocument.Parse(data))
				foreach (var f in doc.RootElement.EnumerateObject())
					SetMember(target, f.Name, f.Value, null, new Context { m_Open = open });
		}

		static GameObject Build(JsonElement node, Transform parent, Context ctx)
		{
			JsonElement v;
			var go = new GameObject(node.TryGetProperty("name", out v) ? v.GetString() : "GameObject", true);
			if (node.TryGetProperty("active", out v)) go.m_ActiveSelf = v.GetBoolean();
			if (parent != null) Attach(go.transform, parent);
			if (node.TryGetProperty("components", out v))
				foreach (var c in v.EnumerateArray())
				{
					string typeName = c.GetProperty("type").GetString();
					Type type = FindType(typeName);
					if (type == null) throw new Exception("Prefab: no component type " + typeName);
					ctx.m_Pending.Add(new KeyValuePair<Component, JsonElement>(go.AddComponent(type), c));
				}
			if (node.TryGetProperty("children", out v))
				foreach (var child in v.EnumerateArray()) Build(child, go.transform, ctx);
			return go;
		}

		static void Attach(Transform child, Transform parent)
		{
			child.m_Parent = parent;
			parent.m_Children.Add(child);
		}

		static Type FindType(string name)
		{
			foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
			{
				var t = asm.GetType(name);
				if (t != null) return t;
			}
			return null;
		}

		static void Wire(Component c, JsonElement node, Context ctx)
		{
			foreach (var p in node.EnumerateObject())
			{
				if (p.Name == "type") continue;
				if (p.Name == "fields")
				{
					foreach (var f in p.Value.EnumerateObject()) SetMember(c, f.Name, f.Value, c.gameObject, ctx);
					continue;
				}
				var e = GetMember(c, p.Name) as UnityEventBase;
				if (e == null) throw new Exception("Prefab: " + c.GetType() + " has no event " + p.Name);
				foreach (var call in p.Value.ValueKind == JsonValueKind.Array ? p.Value.EnumerateArray().Select(x => x.GetString()).ToArray() : new[] { p.Value.GetString() })
				{
					string[] parts = call.Split(new[] { ':' }, 3);
					var target = Path(c.gameObject, parts[0], ctx);
					Object owner = target == null ? null : (Object)target.m_Components.FirstOrDefault(x => x is MonoBehaviour && HasMethod(x.GetType(), parts[1]));
					if (owner == null) throw new Exception("Prefab: no method " + call + " for " + c.GetType());
					e.m_PersistentCalls.Add(new UnityEventBase.PersistentCall { m_Target = owner, m_Method = parts[1], m_Argument = parts.Length > 2 ? parts[2] : null });
				}
			}
		}

		static bool HasMethod(Type type, string name)
		{
			for (Type t = type; t != null; t = t.BaseType)
				if (t.GetMethods(Fields).Any(m => m.Name == name)) return true;
			return false;
		}

		static GameObject Path(GameObject from, string path, Context ctx)
		{
			Transform t = from.transform;
			if (path.StartsWith("/")) { t = ctx.m_Root.transform; path = path.Substring(1); }
			foreach (var part in path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
			{
				if (part == ".") continue;
				t = part == ".." ? t.parent : t.Find(part);
				if (t == null) return null;
			}
			return t.gameObject;
		}

		static MemberInfo FindMember(Type type, string name)
		{
			for (Type t = type; t != null; t = t.BaseType)
			{
				MemberInfo m = t.GetField(name, Fields) ?? (MemberInfo)t.GetProperty(name, Fields);
				if (m != null) return m;
			}
			return null;
		}

		static object GetMember(object target, string name)
		{
			var m = FindMember(target.GetType(), name);
			return m is FieldInfo ? ((FieldInfo)m).GetValue(target) : m is PropertyInfo ? ((PropertyInfo)m).GetValue(target) : null;
		}

		static void SetMember(object target, string name, JsonElement value, GameObject from, Context ctx)
		{
			var m = FindMember(target.GetType(), name);
			if (m == null) throw new Exception("Prefab: " + target.GetType() + " has no field " + name);
			var f = m as FieldInfo;
			var p = m as PropertyInfo;
			object v = Value(value, f != null ? f.FieldType : p.PropertyType, from, ctx);
			if (f != null) f.SetValue(target, v);
			else p.SetValue(target, v);
		}

		static object Value(JsonElement value, Type type, GameObject from, Context ctx)
		{
			if (value.ValueKind == JsonValueKind.Null) return null;
			if (value.ValueKind == JsonValueKind.Object)
			{
				object o = Activator.CreateInstance(type);
				foreach (var f in value.EnumerateObject()) SetMember(o, f.Name, f.Value, from, ctx);
				return o;
			}
			if (type.IsArray || IsList(type))
			{
				Type element = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
				var items = value.EnumerateArray().Select(x => Value(x, element, from, ctx)).ToArray();
				return MakeCollection(type, element, items);
			}
			if (typeof(Object).IsAssignableFrom(type))
			{
				string s = value.GetString();
				if (s.StartsWith("@")) return LoadAsset(s.Substring(1), type, ctx);
				var go = Path(from, s, ctx);
				if (go == null) throw new Exception("Prefab: no object at " + s);
				if (type == typeof(GameObject) || type == typeof(Object)) return go;
				return go.GetComponent(type) ?? go.AddComponent(type);
			}
			if (type == typeof(Vector2) || type == typeof(Vector3) || type == typeof(Color))
			{
				float[] n = value.EnumerateArray().Select(x => x.GetSingle()).ToArray();
				if (type == typeof(Vector2)) return new Vector2(n[0], n[1]);
				if (type == typeof(Vector3)) return new Vector3(n[0], n[1], n[2]);
				return new Color(n[0], n[1], n[2], n.Length > 3 ? n[3] : 1);
			}
			return Convert(value.ValueKind == JsonValueKind.String ? value.GetString() : value.GetRawText(), type);
		}

		internal static object Convert(string s, Type type)
		{
			if (type == typeof(string)) return s;
			if (type.IsEnum) return Enum.Parse(type, s);
			return System.Convert.ChangeType(s, type, CultureInfo.InvariantCulture);
		}

		static Object LoadAsset(string path, Type type, Context ctx)
		{
			Object asset;
			if (!ctx.m_Assets.TryGetValue(path, out asset))
			{
				byte[] data = ctx.m_Open(path);
				if (data == null) throw new Exception("Prefab: no asset " + path);
				asset = Assets.Load(path, data, typeof(Component).IsAssignableFrom(type) ? typeof(GameObject) : type, ctx.m_Open);
				ctx.m_Assets[path] = asset;
			}
			var go = asset as GameObject;
			return go != null && type != typeof(GameObject) && type != typeof(Object) ? go.GetComponent(type) : asset;
		}

		static bool IsList(Type type) { return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>); }

		static object MakeCollection(Type type, Type element, IList<object> items)
		{
			if (type.IsArray)
			{
				var array = Array.CreateInstance(element, items.Count);
				for (int i = 0; i < items.Count; i++) array.SetValue(items[i], i);
				return array;
			}
			var list = (IList)Activator.CreateInstance(type);
			foreach (var item in items) list.Add(item);
			return list;
		}

		// The fields Unity serializes: public or [SerializeField], not static, const, readonly or [NonSerialized].
		static IEnumerable<FieldInfo> SerializedFields(Type type)
		{
			var chain = new List<Type>();
			for (Type t = type; t != null && t != typeof(object) && t.Assembly != typeof(Object).Assembly; t = t.BaseType) chain.Insert(0, t);
			foreach (var t in chain)
				foreach (var f in t.GetFields(Fields))
					if (Serialized(f)) yield return f;
		}

		static bool Serialized(FieldInfo f)
		{
			return (f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && !f.IsInitOnly && !f.IsLiteral && !f.IsDefined(typeof(NonSerializedAttribute), false) && Serializable(f.FieldType);
		}

		static bool Serializable(Type type)
		{
			// Only arrays of arrays and multi-rank arrays are turned away here, so a list of
			// lists, a list of arrays or an array of lists counts as serializable, though Unity
			// serializes no such nested collection.
			if (type.IsArray) return type.GetArrayRank() == 1 && Serializable(type.GetElementType()) && !type.GetElementType().IsArray;
			if (IsList(type)) return Serializable(type.GetGenericArguments()[0]);
			if (type.IsPrimitive || type.IsEnum || type == typeof(string) || typeof(Object).IsAssignableFrom(type) || typeof(UnityEventBase).IsAssignableFrom(type)) return true;
			// Any engine class that is not an Object or a UnityEventBase counts as unserializable
			// here, while Unity does serialize some engine classes such as AnimationCurve and
			// Gradient.
			if (type.Assembly == typeof(Object).Assembly) return type.IsValueType;
			if (type.Assembly == typeof(object).Assembly || (type.Namespace ?? "").StartsWith("System")) return false;
			return type.IsDefined(typeof(SerializableAttribute), false) && !type.IsAbstract && !type.IsGenericTypeDefinition && !typeof(Delegate).IsAssignableFrom(type);
		}

		// Gives a script's unset serialized fields what the editor would have: children named after the fields, empty collections.
		static void AutoWire(Component c, int depth, List<Type> owners)
		{
			if (c.GetType().Assembly == typeof(Object).Assembly || depth > MaxDepth) return;
			owners.Add(c.GetType());
			foreach (var f in SerializedFields(c.GetType()))
			{
				object value = f.GetValue(c);
				if (value != null && !(value is Object && !(Object)value)) continue;
				Type type = f.FieldType;
				if (typeof(Object).IsAssignableFrom(type))
				{
					if (f.IsDefined(typeof(HideInInspector), false)) continue;
					f.SetValue(c, AutoObject(c, f.Name, type, depth, owners));
				}
				else f.SetValue(c, Default(type));
			}
			owners.RemoveAt(owners.Count - 1);
		}

		/// <summary>
		/// Where an unassigned reference stays null in Unity, this stub fills it: a Sprite,
		/// Texture, Texture2D or Material field gets a fresh 2x2 texture, a sprite covering one, or
		/// a blank material, and a GameObject or component field gets a child object.
		/// </summary>
		static Object AutoObject(Component owner, string name, Type type, int depth, List<Type> owners)
		{
			if (type == typeof(Sprite)) return Sprite.Create(new Texture2D(2, 2), new Rect(0, 0, 2, 2), new Vector2(0.5f, 0.5f));
			if (type == typeof(Texture) || type == typeof(Texture2D)) return new Texture2D(2, 2);
			if (type == typeof(Material)) return new Material();
			if (type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type)) return null;
			// A script that points back at a script type it is part of gets the nearest such component above it.
			if (owners.Contains(type))
				for (Transform t = owner.transform; t != null; t = t.parent)
				{
					var up = t.gameObject.GetComponent(type);
					if (up != null) return up;
				}
			Transform child = owner.transform.Find(name);
			GameObject go = child != null ? child.gameObject : new GameObject(name, true);
			if (child == null) Attach(go.transform, owner.transform);
			if (type == typeof(GameObject)) return go;
			Type concrete = Concrete(type);
			if (concrete == null) return null;
			var c = go.GetComponent(type);
			if (c == null)
			{
				c = go.AddComponent(concrete);
				AutoWire(c, depth + 1, owners);
			}
			return c;
		}

		static Type Concrete(Type type)
		{
			if (!type.IsAbstract) return type;
			return type.Assembly.GetTypes().Where(t => !t.IsAbstract && type.IsAssignableFrom(t)).OrderBy(t => t.Name).FirstOrDefault();
		}

		static object Default(Type type)
		{
			if (type == typeof(string)) return "";
			if (type.IsArray) return Array.CreateInstance(type.GetElementType(), 0);
			if (type.IsValueType) return Activator.CreateInstance(type);
			return Activator.CreateInstance(type, true);
		}

		// Instantiate: copies the tree, then its components' state, pointing references inside the tree at the copies.
		internal static GameObject Clone(GameObject original)
		{
			var map = new Dictionary<Object, Object>();
			GameObject root = CloneTree(original, null, map);
			root.name = original.name + "(Clone)";
			foreach (var kv in map.ToArray())
				if (kv.Key is Component) CopyState((Component)kv.Key, (Component)kv.Value, map);
			Player.Enter(root);
			return root;
		}

		internal static Component CloneComponent(Component original)
		{
			var map = new Dictionary<Object, Object>();
			GameObject root = CloneTree(original.gameObject, null, map);
			root.name = original.name + "(Clone)";
			foreach (var kv in map.ToArray())
				if (kv.Key is Component) CopyState((Component)kv.Key, (Component)kv.Value, map);
			Player.Enter(root);
			return (Component)map[original];
		}

		static GameObject CloneTree(GameObject original, Transform parent, Dictionary<Object, Object> map)
		{
			var go = new GameObject(original.name, true);
			go.m_ActiveSelf = original.m_ActiveSelf;
			go.layer = original.layer;
			map[original] = go;
			if (parent != null) Attach(go.transform, parent);
			foreach (var c in original.m_Components)
				if (!c.m_Destroyed) map[c] = c is Transform ? go.transform : go.AddComponent(c.GetType());
			foreach (var child in original.transform.m_Children.ToArray())
				if (!child.m_Destroyed) CloneTree(child.gameObject, go.transform, map);
			return go;
		}

		static void CopyState(Component from, Component to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
			{
				if (t.Assembly == typeof(Object).Assembly)
				{
					// The engine's own components: all their state, but not the hierarchy and the player's bookkeeping.
					foreach (var f in t.GetFields(Fields))
						if (t != typeof(Transform) && t != typeof(MonoBehaviour) && !typeof(Delegate).IsAssignableFrom(f.FieldType))
							f.SetValue(to, Copy(f.GetValue(from), map, 0));
				}
				else
				{
					foreach (var f in t.GetFields(Fields))
						if (Serialized(f)) f.SetValue(to, Copy(f.GetValue(from), map, 0));
				}
			}
			if (from is Behaviour) ((Behaviour)to).m_Enabled = ((Behaviour)from).m_Enabled;
			if (from is Transform) CopyTransform((Transform)from, (Transform)to);
		}

		static void CopyTransform(Transform from, Transform to)
		{
			// Of the transform's own state, only local rotation and scale reach the clone here,
			// while Unity's Instantiate also keeps the original's position.
			to.localRotation = from.localRotation;
			to.localScale = from.localScale;
		}

		static object Copy(object value, Dictionary<Object, Object> map, int depth)
		{
			if (value == null) return null;
			var o = value as Object;
			if (o != null)
			{
				Object mapped;
				return map.TryGetValue(o, out mapped) ? mapped : o;
			}
			var e = value as UnityEventBase;
			if (e != null) return e.CloneWith(x => x == null ? null : map.TryGetValue(x, out o) ? o : x);
			Type type = value.GetType();
			if (type.IsPrimitive || type.IsEnum || value is string || type.IsValueType) return value;
			if (type.IsArray || IsList(type))
			{
				Type element = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
				var items = ((IEnumerable)value).Cast<object>().Select(x => Copy(x, map, depth + 1)).ToList();
				return MakeCollection(type, element, items);
			}
			if (type.Assembly == typeof(Object).Assembly) return typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(value, null);
			if (depth > MaxDepth || !Serializable(type)) return value;
			var copy = Activator.CreateInstance(type, true);
			foreach (var f in SerializedFields(type)) f.SetValue(copy, Copy(f.GetValue(value), map, depth + 1));
			return copy;
		}

		// Instantiate of an asset that is not a GameObject (a material, a texture, a ScriptableObject).
		internal static Object CloneAsset(Object original)
		{
			// The clone shares every reference-type field with the original, lists and arrays
			// included, unlike Unity's Instantiate, which gives the copy its own serialized data.
			var clone = (Object)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(original, null);
			clone.name = original.name + "(Clone)";
			return clone;
		}
	}
}
