namespace VellerelUtils { }
