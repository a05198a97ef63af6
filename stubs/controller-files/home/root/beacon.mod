beacon tracking module (stand-in content)
