/*
 * Holds a showroom's postal address and coordinates as eight string properties, each reading and
 * writing its own private field with no parsing, trimming or validation, so whatever text is
 * assigned, including null or empty, comes back unchanged.
 */
namespace Obsalin;

using System.Diagnostics;

public class OlxShowroomAddress {
  /// <summary>
  /// A new instance has every field null until it is set.
  /// </summary>
  public OlxShowroomAddress() {
  }
  /// <summary>
  /// Hidden from the debugger so each value shows up once, through its property.
  /// </summary>
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private string pincodeValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private string addressLine1Value;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private string addressLine2Value;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private string localityValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private string cityValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private string stateValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private string latitudeValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private string longitudeValue;
  public string Pincode {
    get {
      return pincodeValue;
    }
    set {
      pincodeValue = value;
    }
  }
  public string addressLine1 {
    get {
      return addressLine1Value;
    }
    set {
      addressLine1Value = value;
    }
  }
  public string addressLine2 {
    get {
      return addressLine2Value;
    }
    set {
      addressLine2Value = value;
    }
  }
  public string locality {
    get {
      return localityValue;
    }
    set {
      localityValue = value;
    }
  }
  public string city {
    get {
      return cityValue;
    }
    set {
      cityValue = value;
    }
  }
  public string state {
    get {
      return stateValue;
    }
    set {
      stateValue = value;
    }
  }
  /// <summary>
  /// Coordinates are kept as text, so callers must parse them; a value such as "12.97" is never
  /// checked to be numeric or in range.
  /// </summary>
  public string latitude {
    get {
      return latitudeValue;
    }
    set {
      latitudeValue = value;
    }
  }
  public string longitude {
    get {
      return longitudeValue;
    }
    set {
      longitudeValue = value;
    }
  }
}
