// The newer names of the model and user classes that the files of this part use: Renvaren* are
// the model's Dess* classes (001 DessObject/DessObjectCollection, 008 DessNode/DessLine).
global using RenvarenObject = RENVAREN.DessObject;
global using RenvarenObjectCollection = RENVAREN.DessObjectCollection;
global using RenvarenNode = RENVAREN.User.DessNode;
global using RenvarenLine = RENVAREN.User.DessLine;
