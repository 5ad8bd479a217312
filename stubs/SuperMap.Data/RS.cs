// Stand-in for the engine's message table SuperMap.Data.RS: each key holds its message in plain words.
using System;

namespace SuperMap.Data
{
    internal static class RS
    {
        internal const string ArgumentIsNull = "Argument is null.";
        internal const string StringIsEmpty = "String is empty.";
        internal const string HasDisposed = "Has disposed.";
        internal const string Workspace_Must_Exist = "Workspace must exist.";
        internal const string ArgumentInvalid = "Argument invalid.";
        internal const string CannotDispose = "Cannot dispose.";
        internal const string Layer_InvalidAdditionalSettingType = "Layer invalid additional setting type.";
        internal const string ArgumentOutOfRange = "Argument out of range.";
        internal const string MustEqualsOrGreaterThanZero = "Must equals or greater than zero.";
        internal const string MustEqualsOrGreaterThanOne = "Must equals or greater than one.";
        internal const string Color_MustBetween0And255 = "Color must between0 and255.";
        internal const string LayerSettingImage_OperationIsInvalidWhenLayerHasNoDatasetImageOrDatasetImageIsNotMultiBand = "Layer setting image operation is invalid when layer has no dataset image or dataset image is not multi band.";
        internal const string LayerSettingImage_ImageStretchOptionInvalid = "Layer setting image image stretch option invalid.";
        internal const string Layer_CannotSetSelection = "Layer cannot set selection.";
        internal const string Layer_DatasetVectorMustTheSame = "Layer dataset vector must the same.";
        internal const string MustEqualsOrLessThanMax = "Must equals or less than max.";
        internal const string Layer_AdditionalSettingInvalid = "Layer additional setting invalid.";
        internal const string Layer_AddLayerToLayersFirst = "Layer add layer to layers first.";
        internal const string CannotLessZero = "Cannot less zero.";
        internal const string MustGreaterThanZero = "Must greater than zero.";
        internal const string ArgumentBetweenEPAndNEP = "Argument between epand nep.";
        internal const string ThemeGridUnique_UniqueValueAlreadyExist = "Theme grid unique unique value already exist.";
        internal const string InvalidValue = "Invalid value.";

        internal static string GetString(string key)
        {
            return key;
        }
    }
}
