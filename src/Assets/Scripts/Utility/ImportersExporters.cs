using System;
using LitJson;

/// <summary>
/// The untyped form takes and returns object, so callers cast both.
/// </summary>
internal delegate object ImporterFunc(object input);

/// <summary>
/// Allows importers to make writing them cleaner
/// </summary>
/// <typeparam name="TValue">The Type of the value being imported.</typeparam>
/// <param name="input">Json that will be converted into TValue.</param>
public delegate TValue ImporterFunc<TJson, TValue>(TJson input);
