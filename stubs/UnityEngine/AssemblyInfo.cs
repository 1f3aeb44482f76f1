// The tests count the scene's objects through the engine stand-in's own list.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]
