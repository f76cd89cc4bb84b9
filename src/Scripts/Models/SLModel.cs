/*
 * Persists model objects as JSON strings in PlayerPrefs under a per-type key, with optional
 * compression. The static Load records the key it read from, and Delete uses that recorded key
 * when one is set. Save uses the type key unless it is given an explicit key. PreSave and PostLoad
 * let subclasses adjust state around serialization.
 */
using UnityEngine;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json.Linq;
using LitJson;

public abstract class SLModel
{
	public abstract void Save(bool sensitive = false, string key = null);

	public virtual void PreSave() {}
	public virtual void PostLoad() {}

	public override string ToString ()
	{
		return JsonConvert.SerializeObject (this);
	}
}

public abstract class SLModel<T> : SLModel where T:SLModel<T>, new()
{
	[JsonIgnore]
	public static string kModelKey
	{
		get
		{
			// For SLGameModel this gives "kSLGameModel".
			return "k" + typeof(T).Name;
		}
	}

	private string _modelKey;

	/// <summary>
	/// An explicit key is remembered for Delete. With no key, the type key is used and the
	/// remembered key stays unchanged.
	/// </summary>
	public override void Save(bool sensitive = false, string key = null)
	{
		if (key.IsNullOrEmpty ())
			key = kModelKey;
		else
			_modelKey = key;

		PreSave();
		string serialized = ToString ();
		if (sensitive)
		{
			CustomDebug.Log (string.Format ("sensitive model {0}:{1}", key, serialized));
			serialized = serialized.Compress ();
		}
		CustomDebug.Log (string.Format ("saving model {0}:{1}:{2}", sensitive, key, serialized));
		PlayerPrefs.SetString (key, serialized);
	}

	public void Delete()
	{
		string key = kModelKey;
		if (!_modelKey.IsNullOrEmpty())
			key = _modelKey;
		
		CustomDebug.Log ("deleting model with key:"+key);
		PlayerPrefs.DeleteKey (key);
	}

	public static T Load(bool sensitive = false, string key = null, JsonConverter converter = null)
	{
		if (key.IsNullOrEmpty())
			key = kModelKey;

		string serialized = PlayerPrefs.GetString (key);
		CustomDebug.Log (string.Format ("loading model {0}:{1}:{2}", sensitive, key, serialized));
		if (sensitive)
		{
			serialized = serialized.Decompress ();
			CustomDebug.Log (string.Format ("sensitive model {0}:{1}", key, serialized));
		}
		// A missing or empty entry returns a fresh default model bound to the key, and so does
		// JSON that deserializes to null.
		if (serialized.IsNullOrEmpty ())
			return new T { _modelKey = key };

		T loadedModel = serialized.DeserializeObject<T>(converter);
		if (loadedModel == null)
		{
			CustomDebug.Log ("loadedModel is null");
			return new T { _modelKey = key };
		}

		// PostLoad runs only for models read from storage, never for fresh defaults.
		loadedModel._modelKey = key;
		loadedModel.PostLoad ();
		return loadedModel;
	}

	public static T Load(JsonConverter converter)
	{
		return Load (false, null, converter);
	}
}
