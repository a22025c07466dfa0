// Part of the stand-in for SimpleJSON (not SimpleJSON itself): JSON.Parse and JSONNode, handing the
// parsing on to System.Text.Json. A missing key, or text that isn't JSON, gives a node that converts
// to 0 and to null.
using System;
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace SimpleJSON
{
	public static class JSON
	{
		public static JSONNode Parse(string aJSON)
		{
			try
			{
				return new JSONNode(JsonNode.Parse(aJSON ?? ""));
			}
			catch (JsonException)
			{
				return new JSONNode(null);
			}
		}
	}

	public class JSONNode
	{
		readonly JsonNode node;

		internal JSONNode(JsonNode node) { this.node = node; }

		public JSONNode this[string aKey]
		{
			get
			{
				JsonObject o = node as JsonObject;
				JsonNode child;
				return new JSONNode(o != null && o.TryGetPropertyValue(aKey, out child) ? child : null);
			}
		}

		public static implicit operator string(JSONNode d)
		{
			if (d == null || d.node == null)
				return null;
			JsonValue v = d.node as JsonValue;
			string s;
			if (v != null && v.TryGetValue(out s))
				return s;
			return d.node.ToJsonString();
		}

		public static implicit operator int(JSONNode d)
		{
			if (d == null || d.node == null)
				return 0;
			JsonValue v = d.node as JsonValue;
			if (v == null)
				return 0;
			int i;
			double f;
			string s;
			if (v.TryGetValue(out i))
				return i;
			if (v.TryGetValue(out f))
				return (int)f;
			if (v.TryGetValue(out s) && double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out f))
				return (int)f;
			return 0;
		}

		public override string ToString() { return node == null ? "" : node.ToJsonString(); }
	}
}
