/*
 * Holds one listing image's external id, address, numeric id and height as settable properties,
 * each a plain pass-through to its own private field with no checks.
 */
namespace Obsalin;

using System.Diagnostics;

public class OlxUserImages {
  public OlxUserImages() {
  }
  /// <summary>
  /// Backing fields are hidden from the debugger so only the properties appear when an instance is
  /// inspected.
  /// </summary>
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private string externalId;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private string imageUrl;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private long imageId;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private int imageHeight;
  public string external_id {
    get {
      return externalId;
    }
    set {
      externalId = value;
    }
  }
  public string url {
    get {
      return imageUrl;
    }
    set {
      imageUrl = value;
    }
  }
  public long id {
    get {
      return imageId;
    }
    set {
      imageId = value;
    }
  }
  public int height {
    get {
      return imageHeight;
    }
    set {
      imageHeight = value;
    }
  }
}
