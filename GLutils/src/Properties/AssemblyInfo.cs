using System.Runtime.CompilerServices;

// The AR renderer in Eldeto draws from the models' internal meshes and textures.
[assembly: InternalsVisibleTo("Eldeto")]
[assembly: InternalsVisibleTo("Tests")]
