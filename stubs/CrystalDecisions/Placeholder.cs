namespace CrystalDecisions { }
