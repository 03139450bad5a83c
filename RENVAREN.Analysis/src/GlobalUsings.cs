// RenvarenObject / RenvarenObjectCollection are the model's DessObject / DessObjectCollection under
// their newer names; the short circuit engine uses both spellings.
global using RenvarenObject = RENVAREN.DessObject;
global using RenvarenObjectCollection = RENVAREN.DessObjectCollection;
