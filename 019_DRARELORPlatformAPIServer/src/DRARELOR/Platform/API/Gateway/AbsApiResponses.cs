/*
 * Base response type that holds its results as an array of T.
 */
using System;

namespace DRARELOR.Platform.API.Gateway
{
  [Serializable]
  public abstract class AbsApiResponses<T> : AbsApiResponse
  {
    public T[] ResultData { get; set; }
  }
}
