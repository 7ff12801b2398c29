namespace KD.SDK { }
