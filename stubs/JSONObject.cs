// Stand-in for the JSONObject add-on for Unity, which no registry serves: only the members the
// plug-in calls, handing the work on to System.Text.Json.
using System.Text.Json.Nodes;

public class JSONObject {
	public enum Type { OBJECT }

	private readonly JsonObject fields = new JsonObject();

	public JSONObject(Type _type) {
	}

	public void AddField(string name, int val) {
		fields.Add(name, val);
	}

	// Compact JSON text, the fields in the order they were added.
	public string print() {
		return fields.ToJsonString();
	}
}
