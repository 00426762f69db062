using UnityEngine;

/// <summary>
/// A lasting object that runs coroutines for code that is not a MonoBehaviour itself (proxies,
/// Task): CoroutineProvider.instance.StartCoroutine(...).
/// </summary>
public class CoroutineProvider : SingletonMonoBehaviour<CoroutineProvider>
{
}
