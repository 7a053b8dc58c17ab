// Stubs: the stand-ins for outside libraries that no registry serves live in this folder, one file a library.
