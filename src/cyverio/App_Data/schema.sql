CREATE TABLE GL_LoadProject (ProjectID INTEGER PRIMARY KEY, Project TEXT, Web TEXT, Comment TEXT, "Order" INTEGER, Visible BOOLEAN);
