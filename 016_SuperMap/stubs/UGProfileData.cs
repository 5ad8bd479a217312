// Stand-in for the native engine core's UGProfileData (part 016): plain, no native engine behind it.
using System;

internal unsafe struct UGProfileData
{
}
