public delegate void SteinBoolDele(bool value);
