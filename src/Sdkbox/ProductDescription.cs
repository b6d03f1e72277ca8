/*
 * Serializable record naming a store product, its id and consumability.
 */
using System;

namespace Sdkbox {
/// @brief Product descriptions
[Serializable]
public struct ProductDescription {
    public string name;
    public string id;
    public bool consumable;
}

}
