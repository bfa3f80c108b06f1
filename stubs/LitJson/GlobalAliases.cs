// The project's LitJson fragments (WrapperFactory in src/Assets/Libraries/LitJSON/JsonWrapper.cs and
// OrderedDictionaryEnumerator in src/Assets/StreamingAssets) sit in the global namespace without
// `using LitJson;` and name IJsonWrapper / JsonData bare; these aliases let them see the stand-in types.
global using IJsonWrapper = LitJson.IJsonWrapper;
global using JsonData = LitJson.JsonData;
