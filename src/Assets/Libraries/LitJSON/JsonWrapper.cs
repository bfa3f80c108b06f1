/// <summary>
/// A delegate type with no parameters that yields an IJsonWrapper each time it is invoked.
/// </summary>
public delegate IJsonWrapper WrapperFactory ();
