// Soil, Elasticity, Wet unit weight, Saturated unit weight, Poisson ratio, Cohesion, Friction angle
**Unit, kN, m
Loose sand,10000,17,18,0.3,0,30
Dense sand,50000,19,20,0.3,0,38
Gravel,100000,20,21,0.3,0,40
Silt,10000,17,18,0.35,10,25
Soft clay,5000,16,17,0.4,15,0
Stiff clay,20000,18,19,0.35,50,0
Weathered rock,200000,21,22,0.3,30,33
Soft rock,1000000,23,23.5,0.25,100,35
Hard rock,5000000,26,26.5,0.22,500,40
