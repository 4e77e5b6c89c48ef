/*
 * Numbers the kinds of resource item starting from one, so no member has the enum's default value
 * of zero.
 */
using System;

namespace pGALS.App.Resource.Enum
{
    public enum ResourceItemType
    {
        Resource = 1,
        Tip = 2,
        Translation = 3
    }
}
